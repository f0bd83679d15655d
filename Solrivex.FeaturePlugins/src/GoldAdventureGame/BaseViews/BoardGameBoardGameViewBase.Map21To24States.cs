/*
 * Sends named tile events to the state machines held in _map_20, _map_21, _map_23 and _map_24,
 * with one public method per map and event name. Each method builds a new ParamEvent<string>
 * around a fixed string literal and passes it to that map's StateMachine.SendEvent. Most events
 * come in pairs. The plain method logs and hands the send to ContextMarshaller.MarshalAsync with
 * Game. The _Sync method's marshal flag chooses between ContextMarshaller.Marshal with Game and a
 * direct send on the calling thread. The methods keep no state of their own and only read the
 * partial class's map fields, Log and Game.
 */
using Autofac;


using Solrivex.BaseViews;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {
        /// <summary>
        /// The marshal flag defaults to true, so a bare map_20_tile_white_Sync() call goes through
        /// ContextMarshaller.Marshal. Passing false skips the marshaller and calls SendEvent on
        /// whatever thread the caller is on. The caller must then already be in a context where
        /// touching _map_20's state machine is allowed.
        /// </summary>
        public void map_20_tile_white_Sync(bool marshal = true)
        {
			if (marshal)
			{
				// Only the marshalled branch writes a log line. A false flag sends the same event
				// without any trace in the log, so log output cannot be used to count every
				// tile_white sent to _map_20.
				Log.Info("Sending event map_20 tile_white");
				// The lambda captures this, not the current _map_20 value. The field is read when
				// the marshaller runs the delegate, so if _map_20 is reassigned in between, the
				// newer instance receives the event.
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
				});
			}
			else
			{
			    // This direct send happens inside the caller's own stack frame. If _map_20 or its
			    // StateMachine is null, the NullReferenceException reaches the caller at once
			    // instead of surfacing wherever the marshaller runs the delegate.
			    _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
			}
        }

        /// <summary>
        /// This fire-style variant returns void and passes no callback. The caller has no way to
        /// learn from this method when, or whether, _map_20 actually handled tile_finish_yellow.
        /// </summary>
        public void map_20_tile_finish_yellow()
        {
			Log.Info("Sending event map_20 tile_finish_yellow");
			// The log entry is written before the delegate is handed to MarshalAsync. A line
			// reading "Sending event" therefore only means the send was queued or requested, not
			// that the state machine has processed it.
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
			});
        }
        /// <summary>
        /// Same shape as map_20_tile_white_Sync. For example, map_20_tile_finish_yellow_Sync(false)
        /// sends "tile_finish_yellow" directly to _map_20 and writes nothing to Log.
        /// </summary>
        public void map_20_tile_finish_yellow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_20 tile_finish_yellow");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
				});
			}
			else
			{
			    _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
			}
        }

        /// <summary>
        /// The event string is the only thing that tells this method apart from its siblings.
        /// Changing the literal changes which event _map_20's state machine receives, even though
        /// the method name stays the same.
        /// </summary>
        public void map_20_tile_blue()
        {
			Log.Info("Sending event map_20 tile_blue");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
			});
        }
        /// <summary>
        /// The log text and the two SendEvent literals are separate copies of "tile_blue". Editing
        /// one branch's literal without the other makes the marshalled and direct paths send
        /// different events.
        /// </summary>
        public void map_20_tile_blue_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_20 tile_blue");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
				});
			}
			else
			{
			    _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
			}
        }


        /// <summary>
        /// From here on, the methods target _map_21 and follow the same async/sync pattern. Each
        /// event name sent to _map_21 gets one MarshalAsync method and one _Sync method with the
        /// marshal flag.
        /// </summary>
        public void map_21_tile_finish_overlay()
        {
			Log.Info("Sending event map_21 tile_finish_overlay");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
			});
        }
        /// <summary>
        /// With marshal true, the delegate goes to ContextMarshaller.Marshal, not MarshalAsync.
        /// Callers that need the other dispatch style should choose between this method and
        /// map_21_tile_finish_overlay on purpose.
        /// </summary>
        public void map_21_tile_finish_overlay_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_finish_overlay");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
			}
        }

        /// <summary>
        /// Sends "tile_overlay", which is a different literal from "tile_finish_overlay" above. The
        /// two methods sit side by side, so it is easy to pick the wrong one.
        /// </summary>
        public void map_21_tile_overlay()
        {
			Log.Info("Sending event map_21 tile_overlay");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
			});
        }
        /// <summary>
        /// When called with marshal false, the caller takes over the threading choice that Game's
        /// marshalling otherwise makes.
        /// </summary>
        public void map_21_tile_overlay_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_overlay");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
			}
        }

        /// <summary>
        /// A new ParamEvent is allocated on every call, even when the same event is sent to _map_21
        /// again and again.
        /// </summary>
        public void map_21_tile_yellow()
        {
			Log.Info("Sending event map_21 tile_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
			});
        }
        /// <summary>
        /// Each call builds its own ParamEvent, so sending the same event twice hands the state
        /// machine two separate event objects.
        /// </summary>
        public void map_21_tile_yellow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_yellow");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
			}
        }

        /// <summary>
        /// Follows the plain async pattern. Log first, then MarshalAsync with Game, then
        /// "tile_finish_green" to _map_21 when the delegate runs.
        /// </summary>
        public void map_21_tile_finish_green()
        {
			Log.Info("Sending event map_21 tile_finish_green");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
			});
        }
        /// <summary>
        /// Both branches send "tile_finish_green". Only the dispatch route and the presence of a
        /// log line differ between them.
        /// </summary>
        public void map_21_tile_finish_green_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_finish_green");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
			}
        }

        /// <summary>
        /// Sends "tile_finish_blue" to _map_21 through MarshalAsync. The method returns straight
        /// after handing over the delegate.
        /// </summary>
        public void map_21_tile_finish_blue()
        {
			Log.Info("Sending event map_21 tile_finish_blue");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
			});
        }
        /// <summary>
        /// Direct sends with marshal false bypass Game entirely. Game is only passed to the
        /// marshaller and plays no other part in these methods.
        /// </summary>
        public void map_21_tile_finish_blue_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_finish_blue");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
			}
        }

        /// <summary>
        /// The literal here is "ttile_finish_white", and it appears the same way in the method
        /// name, the log text and the event. Any rename must keep all three in step with the event
        /// name _map_21's state machine handles.
        /// </summary>
        public void map_21_ttile_finish_white()
        {
			Log.Info("Sending event map_21 ttile_finish_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
			});
        }
        /// <summary>
        /// Every branch of this method uses the "ttile_finish_white" spelling, so the marshalled
        /// and direct paths deliver identical events.
        /// </summary>
        public void map_21_ttile_finish_white_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 ttile_finish_white");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
			}
        }

        /// <summary>
        /// Sends "tile_red". The similarly named "tile_finish_red" is a separate event with its own
        /// method pair just below.
        /// </summary>
        public void map_21_tile_red()
        {
			Log.Info("Sending event map_21 tile_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
			});
        }
        /// <summary>
        /// Example: map_21_tile_red_Sync() logs "Sending event map_21 tile_red" and hands the
        /// delegate to ContextMarshaller.Marshal. map_21_tile_red_Sync(false) sends the same event
        /// with no log line.
        /// </summary>
        public void map_21_tile_red_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_red");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
			}
        }

        /// <summary>
        /// Same async dispatch as map_21_tile_red, but the string is "tile_finish_red".
        /// </summary>
        public void map_21_tile_finish_red()
        {
			Log.Info("Sending event map_21 tile_finish_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
			});
        }
        /// <summary>
        /// The _Sync variant exists next to the async one, so callers can pick Marshal or a direct
        /// call without duplicating the event string themselves.
        /// </summary>
        public void map_21_tile_finish_red_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_finish_red");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
			}
        }

        /// <summary>
        /// Sends "tile_green" to _map_21. Like every async method here, it gives no result and
        /// raises nothing itself once the delegate has been handed over.
        /// </summary>
        public void map_21_tile_green()
        {
			Log.Info("Sending event map_21 tile_green");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
			});
        }
        /// <summary>
        /// Direct-path exceptions from SendEvent reach the caller unchanged, because nothing in
        /// this method catches them.
        /// </summary>
        public void map_21_tile_green_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_green");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
			}
        }

        /// <summary>
        /// Sends "tile_white" to _map_21. map_20 and map_23 have methods that send the same literal
        /// to their own state machines.
        /// </summary>
        public void map_21_tile_white()
        {
			Log.Info("Sending event map_21 tile_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
			});
        }
        /// <summary>
        /// The map field decides which board receives the event. Copying this method for another
        /// map means changing _map_21 in both SendEvent calls as well as in the log text.
        /// </summary>
        public void map_21_tile_white_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_white");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
			}
        }

        /// <summary>
        /// Follows the same pattern. "tile_finish_yellow" goes to _map_21 through MarshalAsync
        /// after the log line.
        /// </summary>
        public void map_21_tile_finish_yellow()
        {
			Log.Info("Sending event map_21 tile_finish_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
			});
        }
        /// <summary>
        /// Defaults to marshalled dispatch. Passing false is only appropriate when the caller
        /// already runs where _map_21's state machine may be driven directly.
        /// </summary>
        public void map_21_tile_finish_yellow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_finish_yellow");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
			}
        }

        /// <summary>
        /// Last async method for _map_21. It sends "tile_blue" after logging.
        /// </summary>
        public void map_21_tile_blue()
        {
			Log.Info("Sending event map_21 tile_blue");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
			});
        }
        /// <summary>
        /// Mirrors map_20_tile_blue_Sync but targets _map_21. The log text names the map, so
        /// entries from the two can be told apart.
        /// </summary>
        public void map_21_tile_blue_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_21 tile_blue");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
				});
			}
			else
			{
			    _map_21.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
			}
        }


        /// <summary>
        /// The methods below drive _map_23 with the same set of event names used for _map_21, one
        /// async/sync pair per name.
        /// </summary>
        public void map_23_tile_finish_overlay()
        {
			Log.Info("Sending event map_23 tile_finish_overlay");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
			});
        }
        /// <summary>
        /// Marshal with Game when the flag is true, otherwise SendEvent straight on _map_23 from
        /// the calling thread.
        /// </summary>
        public void map_23_tile_finish_overlay_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_finish_overlay");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
			}
        }

        /// <summary>
        /// Sends "tile_overlay" to _map_23. The lambda reads _map_23 at execution time, not at call
        /// time.
        /// </summary>
        public void map_23_tile_overlay()
        {
			Log.Info("Sending event map_23 tile_overlay");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
			});
        }
        /// <summary>
        /// Logs only in the marshalled branch, as in the other _Sync methods.
        /// </summary>
        public void map_23_tile_overlay_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_overlay");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
			}
        }

        /// <summary>
        /// Sends "tile_yellow" through MarshalAsync. The method returns as soon as the delegate has
        /// been passed on.
        /// </summary>
        public void map_23_tile_yellow()
        {
			Log.Info("Sending event map_23 tile_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
			});
        }
        /// <summary>
        /// Example: map_23_tile_yellow_Sync(true) logs, then passes a delegate to Marshal that
        /// sends "tile_yellow" to _map_23.
        /// </summary>
        public void map_23_tile_yellow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_yellow");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
			}
        }

        /// <summary>
        /// Sends "tile_finish_green" to _map_23 asynchronously via ContextMarshaller with Game.
        /// </summary>
        public void map_23_tile_finish_green()
        {
			Log.Info("Sending event map_23 tile_finish_green");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
			});
        }
        /// <summary>
        /// Both branches hold their own copy of the event literal, and the two must stay identical.
        /// </summary>
        public void map_23_tile_finish_green_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_finish_green");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
			}
        }

        /// <summary>
        /// Sends "tile_finish_blue" to _map_23 after the log line.
        /// </summary>
        public void map_23_tile_finish_blue()
        {
			Log.Info("Sending event map_23 tile_finish_blue");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
			});
        }
        /// <summary>
        /// With marshal false, a null _map_23 throws NullReferenceException straight to the caller.
        /// </summary>
        public void map_23_tile_finish_blue_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_finish_blue");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
			}
        }

        /// <summary>
        /// Uses the same "ttile_finish_white" literal as the _map_21 method. Whatever event name
        /// _map_23's state machine expects, this literal must match it exactly.
        /// </summary>
        public void map_23_ttile_finish_white()
        {
			Log.Info("Sending event map_23 ttile_finish_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
			});
        }
        /// <summary>
        /// Sync counterpart that also sends "ttile_finish_white", with or without Marshal depending
        /// on the flag.
        /// </summary>
        public void map_23_ttile_finish_white_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 ttile_finish_white");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
			}
        }

        /// <summary>
        /// Sends "tile_red" to _map_23, which is distinct from "tile_finish_red" below.
        /// </summary>
        public void map_23_tile_red()
        {
			Log.Info("Sending event map_23 tile_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
			});
        }
        /// <summary>
        /// The flag only chooses the dispatch route. The event sent is "tile_red" either way.
        /// </summary>
        public void map_23_tile_red_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_red");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
			}
        }

        /// <summary>
        /// Sends "tile_finish_red" through MarshalAsync after logging.
        /// </summary>
        public void map_23_tile_finish_red()
        {
			Log.Info("Sending event map_23 tile_finish_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
			});
        }
        /// <summary>
        /// Its marshalled branch logs and calls Marshal. Its direct branch sends without logging.
        /// </summary>
        public void map_23_tile_finish_red_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_finish_red");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
			}
        }

        /// <summary>
        /// Sends "tile_green" to _map_23.
        /// </summary>
        public void map_23_tile_green()
        {
			Log.Info("Sending event map_23 tile_green");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
			});
        }
        /// <summary>
        /// Direct sends run inside the caller's stack, so any work SendEvent does happens before
        /// this method returns.
        /// </summary>
        public void map_23_tile_green_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_green");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
			}
        }

        /// <summary>
        /// Sends "tile_white" to _map_23 via MarshalAsync with Game.
        /// </summary>
        public void map_23_tile_white()
        {
			Log.Info("Sending event map_23 tile_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
			});
        }
        /// <summary>
        /// Same flag handling as the other _Sync methods, here for _map_23 and "tile_white".
        /// </summary>
        public void map_23_tile_white_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_white");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
			}
        }

        /// <summary>
        /// Sends "tile_finish_yellow" to _map_23.
        /// </summary>
        public void map_23_tile_finish_yellow()
        {
			Log.Info("Sending event map_23 tile_finish_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
			});
        }
        /// <summary>
        /// The marshal parameter defaults to true, so omitting it selects Marshal.
        /// </summary>
        public void map_23_tile_finish_yellow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_finish_yellow");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
			}
        }

        /// <summary>
        /// Last async method for _map_23. It sends "tile_blue".
        /// </summary>
        public void map_23_tile_blue()
        {
			Log.Info("Sending event map_23 tile_blue");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
			});
        }
        /// <summary>
        /// Sync counterpart for "tile_blue" on _map_23.
        /// </summary>
        public void map_23_tile_blue_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_23 tile_blue");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
				});
			}
			else
			{
			    _map_23.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
			}
        }


        /// <summary>
        /// The remaining methods drive _map_24 with the same event names and the same pairing of
        /// MarshalAsync and flag-driven _Sync variants.
        /// </summary>
        public void map_24_tile_finish_overlay()
        {
			Log.Info("Sending event map_24 tile_finish_overlay");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
			});
        }
        /// <summary>
        /// Flag true goes through Marshal with Game. Flag false calls _map_24's state machine
        /// directly with no log.
        /// </summary>
        public void map_24_tile_finish_overlay_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_24 tile_finish_overlay");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
				});
			}
			else
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
			}
        }

        /// <summary>
        /// Sends "tile_overlay" to _map_24. The _map_24 field is read only when the delegate runs.
        /// </summary>
        public void map_24_tile_overlay()
        {
			Log.Info("Sending event map_24 tile_overlay");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
			});
        }
        /// <summary>
        /// Sync counterpart of map_24_tile_overlay.
        /// </summary>
        public void map_24_tile_overlay_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_24 tile_overlay");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
				});
			}
			else
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
			}
        }

        /// <summary>
        /// Sends "tile_yellow" to _map_24 after the log line.
        /// </summary>
        public void map_24_tile_yellow()
        {
			Log.Info("Sending event map_24 tile_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
			});
        }
        /// <summary>
        /// Both branches must keep the same "tile_yellow" literal so the two dispatch routes stay
        /// interchangeable.
        /// </summary>
        public void map_24_tile_yellow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_24 tile_yellow");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
				});
			}
			else
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
			}
        }

        /// <summary>
        /// Sends "tile_finish_green" to _map_24 via MarshalAsync.
        /// </summary>
        public void map_24_tile_finish_green()
        {
			Log.Info("Sending event map_24 tile_finish_green");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
			});
        }
        /// <summary>
        /// With marshal false, the caller's thread runs SendEvent and any exception it throws.
        /// </summary>
        public void map_24_tile_finish_green_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_24 tile_finish_green");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
				});
			}
			else
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
			}
        }

        /// <summary>
        /// Sends "tile_finish_blue" to _map_24.
        /// </summary>
        public void map_24_tile_finish_blue()
        {
			Log.Info("Sending event map_24 tile_finish_blue");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
			});
        }
        /// <summary>
        /// Example: map_24_tile_finish_blue_Sync(false) sends "tile_finish_blue" to _map_24
        /// immediately and logs nothing.
        /// </summary>
        public void map_24_tile_finish_blue_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_24 tile_finish_blue");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
				});
			}
			else
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
			}
        }

        /// <summary>
        /// Sends the "ttile_finish_white" literal to _map_24, spelled the same way as for _map_21
        /// and _map_23.
        /// </summary>
        public void map_24_ttile_finish_white()
        {
			Log.Info("Sending event map_24 ttile_finish_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
			});
        }
        /// <summary>
        /// Sync counterpart that uses the same "ttile_finish_white" literal in both branches.
        /// </summary>
        public void map_24_ttile_finish_white_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_24 ttile_finish_white");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_24.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
				});
			}
			else
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
			}
        }

        /// <summary>
        /// Sends "tile_red" to _map_24 through MarshalAsync.
        /// </summary>
        public void map_24_tile_red()
        {
			Log.Info("Sending event map_24 tile_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
			});
        }
        /// <summary>
        /// Same flag handling as the other _Sync methods, for "tile_red" on _map_24.
        /// </summary>
        public void map_24_tile_red_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_24 tile_red");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
				});
			}
			else
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
			}
        }

        /// <summary>
        /// Sends "tile_finish_red" to _map_24 after logging.
        /// </summary>
        public void map_24_tile_finish_red()
        {
			Log.Info("Sending event map_24 tile_finish_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
			});
        }
        /// <summary>
        /// Marshalled or direct send of "tile_finish_red", chosen by the marshal flag.
        /// </summary>
        public void map_24_tile_finish_red_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_24 tile_finish_red");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
				});
			}
			else
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
			}
        }

        /// <summary>
        /// Sends "tile_green" to _map_24. Like every async method here, it returns before the state
        /// machine is known to have handled the event.
        /// </summary>
        public void map_24_tile_green()
        {
			Log.Info("Sending event map_24 tile_green");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
			});
        }
        /// <summary>
        /// Final sync pair member. With the default flag, it logs and marshals "tile_green" for
        /// _map_24 through Game. With false, it sends directly and silently.
        /// </summary>
        public void map_24_tile_green_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event map_24 tile_green");
				ContextMarshaller.Marshal(Game, () =>
				{
					_map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
				});
			}
			else
			{
			    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
			}
        }
    }
}
