/*
 * Forwards named string events to the state machines of six child nodes, _coin_7 down to _coin_2,
 * with one public method per node and event. An event comes in up to two forms. The
 * fire-and-forget form logs and then hands the send to Pulse.ContextMarshaller.MarshalAsync with
 * Game. The _Sync form uses its marshal flag to choose between logging plus
 * Pulse.ContextMarshaller.Marshal, or a direct, unlogged send on the calling thread. No state is
 * kept here: every method reads its _coin_N field and builds a fresh ParamEvent<string> that
 * carries the event name.
 */
using System.Runtime.InteropServices;
using MetroLog;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	public partial class CIVMapmap_2ViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Three guarded statements pick the path. With marshal true, the default, it logs and
		/// passes the send to Marshal with Game. With marshal false it skips both and sends at
		/// once. The if(marshal) and if(!marshal) tests are exclusive, so each call sends
		/// active_static_wheel exactly once.
		/// </summary>
		public void coin_7_active_static_wheel_Sync(bool marshal = true)
		{
			// Logging happens only on the marshaled path, and on the calling thread before the
			// send is handed over, so a call with marshal false leaves no log entry.
			if(marshal) Log.Info("Sending event coin_7 active_static_wheel");
			// The lambda captures this rather than the node, so _coin_7 is read when the delegate
			// runs, not when Marshal is called.
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
			// Unmarshaled path: the send bypasses ContextMarshaller entirely and runs on whichever
			// thread called the method, so passing false makes the thread the caller's concern.
			if(!marshal)
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		/// <summary>
		/// Fire-and-forget form: it hands the send to MarshalAsync and returns nothing, so the
		/// caller gets no signal of when the state machine receives anim_wheel.
		/// </summary>
		public void coin_7_anim_wheel()
		{
			// Written before MarshalAsync is called, so this entry always comes before the send it
			// describes.
			Log.Info("Sending event coin_7 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				// Each send builds a new ParamEvent<string>; this literal must match the one in
				// coin_7_anim_wheel_Sync if both entry points are to send the same event.
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
		}
		/// <summary>
		/// Example: coin_7_anim_wheel_Sync() logs and goes through Marshal, while
		/// coin_7_anim_wheel_Sync(false) sends anim_wheel directly with no log line.
		/// </summary>
		public void coin_7_anim_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_7 anim_wheel");
			// Marshal is used here where the fire-and-forget form uses MarshalAsync; that call is
			// the only difference between the two marshaled paths.
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
			if(!marshal)
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		/// <summary>
		/// Sends plain active, a different string from active_wheel and active_static_wheel, so the
		/// three reach the state machine as separate events.
		/// </summary>
		public void coin_7_active()
		{
			Log.Info("Sending event coin_7 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			});
		}
		/// <summary>
		/// Same shape as every _Sync method here: renaming the event means editing the log text and
		/// both send literals, three places in all.
		/// </summary>
		public void coin_7_active_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_7 active");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			});
			if(!marshal)
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// dis_wheel goes through the same async path; the log text is a separate literal, so logs
		/// stay accurate only if it is edited alongside the event name.
		/// </summary>
		public void coin_7_dis_wheel()
		{
			Log.Info("Sending event coin_7 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			});
		}
		/// <summary>
		/// With the default argument this logs and marshals dis_wheel; passing false is the only
		/// way this file sends it to _coin_7 without ContextMarshaller.
		/// </summary>
		public void coin_7_dis_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_7 dis_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			});
			if(!marshal)
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		/// <summary>
		/// Queues active_wheel for _coin_7; repeated calls each schedule their own send, since
		/// nothing here checks the coin's current state.
		/// </summary>
		public void coin_7_active_wheel()
		{
			Log.Info("Sending event coin_7 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			});
		}
		/// <summary>
		/// No return value and no exception handling, so anything SendEvent throws on the false
		/// path reaches the caller directly.
		/// </summary>
		public void coin_7_active_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_7 active_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			});
			if(!marshal)
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// Sends dis to _coin_7; it is a distinct literal from dis_wheel and reaches the state
		/// machine as its own event.
		/// </summary>
		public void coin_7_dis()
		{
			Log.Info("Sending event coin_7 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});
		}
		/// <summary>
		/// Like the other _Sync methods, it tests marshal three times, but only one branch sends.
		/// </summary>
		public void coin_7_dis_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_7 dis");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});
			if(!marshal)
			{
				this._coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The same event set repeats for _coin_6, now including active_static; only the field and
		/// the log text differ from the _coin_7 methods.
		/// </summary>
		public void coin_6_active_static()
		{
			Log.Info("Sending event coin_6 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			});
		}
		/// <summary>
		/// A default call logs and marshals active_static to _coin_6; marshal false sends it
		/// immediately on the current thread without logging.
		/// </summary>
		public void coin_6_active_static_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_6 active_static");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			});
			if(!marshal)
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// Sends active_static_wheel, a separate literal from active_static; the two methods share
		/// no code, so each sends only its own event.
		/// </summary>
		public void coin_6_active_static_wheel()
		{
			Log.Info("Sending event coin_6 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
		}
		/// <summary>
		/// Mirror of coin_7_active_static_wheel_Sync with _coin_6 substituted; the field is the
		/// only thing that routes the event to a different node.
		/// </summary>
		public void coin_6_active_static_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_6 active_static_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
			if(!marshal)
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		/// <summary>
		/// Async anim_wheel for _coin_6: the method returns as soon as MarshalAsync returns,
		/// without waiting on the send.
		/// </summary>
		public void coin_6_anim_wheel()
		{
			Log.Info("Sending event coin_6 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
		}
		/// <summary>
		/// With marshal true, the log entry is written before Marshal is invoked, giving the same
		/// ordering as the async form.
		/// </summary>
		public void coin_6_anim_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_6 anim_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
			if(!marshal)
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		/// <summary>
		/// Sends active to _coin_6 only; no other coin is touched, so driving several coins takes
		/// one call per coin.
		/// </summary>
		public void coin_6_active()
		{
			Log.Info("Sending event coin_6 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			});
		}
		/// <summary>
		/// Passing false skips the log entirely, so a trace of _coin_6 events taken from logs will
		/// miss every unmarshaled send.
		/// </summary>
		public void coin_6_active_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_6 active");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			});
			if(!marshal)
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// Queues dis_wheel for _coin_6 through MarshalAsync with Game, the same context object
		/// used by every method in this file.
		/// </summary>
		public void coin_6_dis_wheel()
		{
			Log.Info("Sending event coin_6 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			});
		}
		/// <summary>
		/// Example: passing true logs "Sending event coin_6 dis_wheel" and marshals; passing false
		/// sends the same event with no log.
		/// </summary>
		public void coin_6_dis_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_6 dis_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			});
			if(!marshal)
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		/// <summary>
		/// Async active_wheel for _coin_6; the queued delegate holds a reference to this view until
		/// it runs.
		/// </summary>
		public void coin_6_active_wheel()
		{
			Log.Info("Sending event coin_6 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			});
		}
		/// <summary>
		/// marshal is a plain default argument, so existing callers that pass nothing get the
		/// marshaled, logged path.
		/// </summary>
		public void coin_6_active_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_6 active_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			});
			if(!marshal)
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// Sends dis to _coin_6 as a literal separate from dis_wheel, so each name reaches the
		/// state machine unchanged.
		/// </summary>
		public void coin_6_dis()
		{
			Log.Info("Sending event coin_6 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});
		}
		public void coin_6_dis_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_6 dis");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});
			if(!marshal)
			{
				this._coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The _coin_5 group follows, with the same seven events and the same pairing of async and
		/// _Sync methods as _coin_6.
		/// </summary>
		public void coin_5_active_static()
		{
			Log.Info("Sending event coin_5 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			});
		}
		/// <summary>
		/// A default call logs and then marshals active_static to _coin_5; with false, the event
		/// goes out at once on the caller's thread.
		/// </summary>
		public void coin_5_active_static_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_5 active_static");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			});
			if(!marshal)
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		public void coin_5_active_static_wheel()
		{
			Log.Info("Sending event coin_5 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
		}
		/// <summary>
		/// Builds a new ParamEvent&lt;string&gt; in whichever branch runs, so no event object is
		/// shared between calls.
		/// </summary>
		public void coin_5_active_static_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_5 active_static_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
			if(!marshal)
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		/// <summary>
		/// Queues anim_wheel for _coin_5 and returns; the log entry is the only immediate trace of
		/// the call.
		/// </summary>
		public void coin_5_anim_wheel()
		{
			Log.Info("Sending event coin_5 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
		}
		public void coin_5_anim_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_5 anim_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
			if(!marshal)
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		/// <summary>
		/// Sends active to _coin_5; the field named in the lambda is the only thing that must
		/// change when copying this method for another coin.
		/// </summary>
		public void coin_5_active()
		{
			Log.Info("Sending event coin_5 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			});
		}
		public void coin_5_active_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_5 active");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			});
			if(!marshal)
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		public void coin_5_dis_wheel()
		{
			Log.Info("Sending event coin_5 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			});
		}
		/// <summary>
		/// Three literal copies of dis_wheel live in this method: one in the log text and two in
		/// the sends.
		/// </summary>
		public void coin_5_dis_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_5 dis_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			});
			if(!marshal)
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		/// <summary>
		/// Queues active_wheel for _coin_5; like every async method here, it logs whatever happens
		/// to the send afterwards.
		/// </summary>
		public void coin_5_active_wheel()
		{
			Log.Info("Sending event coin_5 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			});
		}
		public void coin_5_active_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_5 active_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			});
			if(!marshal)
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// Sends dis to _coin_5 through MarshalAsync, closing the _coin_5 group.
		/// </summary>
		public void coin_5_dis()
		{
			Log.Info("Sending event coin_5 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});
		}
		public void coin_5_dis_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_5 dis");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});
			if(!marshal)
			{
				this._coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The _coin_4 group repeats the pattern; methods for different coins share no state, so
		/// they can be called in any order.
		/// </summary>
		public void coin_4_active_static()
		{
			Log.Info("Sending event coin_4 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			});
		}
		public void coin_4_active_static_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_4 active_static");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			});
			if(!marshal)
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		public void coin_4_active_static_wheel()
		{
			Log.Info("Sending event coin_4 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
		}
		/// <summary>
		/// With the default true, SendEvent runs inside the delegate passed to Marshal; with false,
		/// it runs inline before the method returns.
		/// </summary>
		public void coin_4_active_static_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_4 active_static_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
			if(!marshal)
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		/// <summary>
		/// Queues anim_wheel for _coin_4; the log entry is written first, then the delegate goes to
		/// MarshalAsync.
		/// </summary>
		public void coin_4_anim_wheel()
		{
			Log.Info("Sending event coin_4 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
		}
		public void coin_4_anim_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_4 anim_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
			if(!marshal)
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		/// <summary>
		/// Sends active to _coin_4; repeated calls queue repeated events, since no flag or previous
		/// state is checked.
		/// </summary>
		public void coin_4_active()
		{
			Log.Info("Sending event coin_4 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			});
		}
		public void coin_4_active_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_4 active");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			});
			if(!marshal)
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		public void coin_4_dis_wheel()
		{
			Log.Info("Sending event coin_4 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			});
		}
		/// <summary>
		/// Example: coin_4_dis_wheel_Sync(false) performs one direct SendEvent on _coin_4 and
		/// writes nothing to the log.
		/// </summary>
		public void coin_4_dis_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_4 dis_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			});
			if(!marshal)
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		public void coin_4_active_wheel()
		{
			Log.Info("Sending event coin_4 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			});
		}
		public void coin_4_active_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_4 active_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			});
			if(!marshal)
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// Sends dis to _coin_4, the last event in the _coin_4 group.
		/// </summary>
		public void coin_4_dis()
		{
			Log.Info("Sending event coin_4 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});
		}
		public void coin_4_dis_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_4 dis");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});
			if(!marshal)
			{
				this._coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The _coin_3 group starts here with active_static, in the same event order as the _coin_4
		/// and _coin_5 groups.
		/// </summary>
		public void coin_3_active_static()
		{
			Log.Info("Sending event coin_3 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			});
		}
		public void coin_3_active_static_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_3 active_static");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			});
			if(!marshal)
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		public void coin_3_active_static_wheel()
		{
			Log.Info("Sending event coin_3 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
		}
		/// <summary>
		/// Same exclusive branches as the other _Sync methods; the field read is _coin_3, so a
		/// copy-paste error here would send to the wrong node.
		/// </summary>
		public void coin_3_active_static_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_3 active_static_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
			if(!marshal)
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		public void coin_3_anim_wheel()
		{
			Log.Info("Sending event coin_3 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
		}
		public void coin_3_anim_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_3 anim_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
			if(!marshal)
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		/// <summary>
		/// Sends active to _coin_3; the async methods log on every call, whereas the _Sync methods
		/// log only when marshal is true.
		/// </summary>
		public void coin_3_active()
		{
			Log.Info("Sending event coin_3 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			});
		}
		public void coin_3_active_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_3 active");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			});
			if(!marshal)
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		public void coin_3_dis_wheel()
		{
			Log.Info("Sending event coin_3 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			});
		}
		/// <summary>
		/// Default marshaled path for dis_wheel on _coin_3; false bypasses both the log and
		/// ContextMarshaller.
		/// </summary>
		public void coin_3_dis_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_3 dis_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			});
			if(!marshal)
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		public void coin_3_active_wheel()
		{
			Log.Info("Sending event coin_3 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			});
		}
		public void coin_3_active_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_3 active_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			});
			if(!marshal)
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// Sends dis to _coin_3 through MarshalAsync with Game.
		/// </summary>
		public void coin_3_dis()
		{
			Log.Info("Sending event coin_3 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});
		}
		public void coin_3_dis_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_3 dis");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});
			if(!marshal)
			{
				this._coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The _coin_2 group follows the same order, starting with active_static.
		/// </summary>
		public void coin_2_active_static()
		{
			Log.Info("Sending event coin_2 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			});
		}
		/// <summary>
		/// The default path logs and calls Marshal with Game; marshal false sends active_static to
		/// _coin_2 directly.
		/// </summary>
		public void coin_2_active_static_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_2 active_static");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			});
			if(!marshal)
			{
				this._coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		public void coin_2_active_static_wheel()
		{
			Log.Info("Sending event coin_2 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
		}
		/// <summary>
		/// Only one of the marshaled or direct branches sends active_static_wheel to _coin_2 on any
		/// call.
		/// </summary>
		public void coin_2_active_static_wheel_Sync(bool marshal = true)
		{
			if(marshal) Log.Info("Sending event coin_2 active_static_wheel");
			if(marshal) Pulse.ContextMarshaller.Marshal(Game, () =>
			{
				this._coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			});
			if(!marshal)
			{
				this._coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		/// <summary>
		/// Queues anim_wheel for _coin_2: the log entry is written first, then the send is handed
		/// to MarshalAsync with Game.
		/// </summary>
		public void coin_2_anim_wheel()
		{
			Log.Info("Sending event coin_2 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				this._coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			});
		}
	}
}
