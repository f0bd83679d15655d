/*
 * Sends named string events to the state machines of six coin nodes in this map view, so callers
 * can drive each coin by event name. Every event is wrapped in a new ParamEvent<string> whose
 * payload is the event name and is passed to the coin's StateMachine.SendEvent. Each plain method
 * hands that send to Pulse.ContextMarshaller.MarshalAsync, bound to this.Game. Each _Sync method
 * uses its marshal flag to choose between ContextMarshaller.Marshal and a direct call on the
 * current thread. The coin fields and Game come from the rest of the partial class and must be set
 * before these methods run, because each delegate reads its coin field when it executes.
 */
using System.Diagnostics.CodeAnalysis;
using Pulse.Scene;
using Pulse.Audio;
using Pulse.Input;
using Pulse.Events;
using Pulse.Rules;
using System.ComponentModel.DataAnnotations;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews {
	public partial class CIVMapmap_0ViewBase : Node
	{
		/// <summary>
		/// With marshal left at its default of true, the send goes through
		/// ContextMarshaller.Marshal with this.Game as the target. Passing false skips the
		/// marshaller, so the state machine is touched from whatever thread makes the call.
		/// </summary>
		public void coin_10_active_static_Sync(bool marshal = true)
		{
			// The flag only changes where the send runs, not what is sent: both branches build the
			// same ParamEvent with the same name for the same coin.
			if(marshal)
			{
				// Only the marshalled path writes a log line, so a direct send with marshal false
				// leaves no trace in the log for this event.
				Log.Info("Sending event coin_10 active_static");
				// The lambda captures this, not the current value of _coin_10, so the field is
				// read when the marshaller runs the delegate. A coin assigned in between is the
				// one that receives the event, and a null field throws inside the delegate rather
				// than at this line.
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				// A fresh ParamEvent is built on every call, so calling twice sends two separate
				// events. Nothing here checks the coin's current state or drops duplicates first.
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// This is the fire-and-forget form of the _Sync method below. Whatever MarshalAsync
		/// returns is discarded, so the caller gets nothing to wait on and no way to see an
		/// exception raised by the send.
		/// </summary>
		public void coin_10_active_static_wheel()
		{
			// The log line is written on the calling thread before the delegate reaches
			// MarshalAsync. It records when the event was requested; when the state machine
			// handles it is up to the marshaller.
			Log.Info("Sending event coin_10 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}

		/// <summary>
		/// This has the same shape as coin_10_active_static_Sync, with a different event string.
		/// For example, coin_10_active_static_wheel_Sync(false) calls SendEvent with
		/// "active_static_wheel" at once and logs nothing.
		/// </summary>
		public void coin_10_active_static_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_10 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}

		/// <summary>
		/// The string literal is the only link between this method and the state machine's event
		/// handling. The same text appears in the _Sync twin and in both log messages, so renaming
		/// the event means editing all four places for this coin.
		/// </summary>
		public void coin_10_anim_wheel()
		{
			Log.Info("Sending event coin_10 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
		}

		/// <summary>
		/// Called with no argument, this takes the marshalled branch, because marshal defaults to
		/// true. A caller already running in the game's context can pass false to skip the
		/// marshaller.
		/// </summary>
		public void coin_10_anim_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_10 anim_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}

		/// <summary>
		/// This sends "active" to coin_10 through MarshalAsync. Events sent to one coin do not
		/// affect the other coins, so a caller that needs several coins active makes one call per
		/// coin.
		/// </summary>
		public void coin_10_active()
		{
			Log.Info("Sending event coin_10 active");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// Under marshal true this logs, then passes the send to ContextMarshaller.Marshal. Under
		/// false it goes straight to SendEvent. Either way the event string is "active" and the
		/// target is _coin_10.
		/// </summary>
		public void coin_10_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_10 active");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// This sends "dis_wheel" to coin_10. Like every async method in this class, it returns no
		/// value and throws nothing itself for a null coin; a null field only throws inside the
		/// delegate when the marshaller runs it.
		/// </summary>
		public void coin_10_dis_wheel()
		{
			Log.Info("Sending event coin_10 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
		}

		/// <summary>
		/// The direct branch below runs SendEvent synchronously on the caller's thread. Any
		/// exception from the state machine surfaces straight to the caller, not through the
		/// marshaller.
		/// </summary>
		public void coin_10_dis_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_10 dis_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}

		/// <summary>
		/// This sends "active_wheel" to coin_10 asynchronously. The sends do not enforce any order
		/// between events; if the order matters, the caller must sequence its calls.
		/// </summary>
		public void coin_10_active_wheel()
		{
			Log.Info("Sending event coin_10 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
		}

		/// <summary>
		/// This is the two-path version of coin_10_active_wheel. The payload is the same on both
		/// branches, and only the marshalled branch logs.
		/// </summary>
		public void coin_10_active_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_10 active_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// This sends "dis" to coin_10. This event and "dis_wheel" are separate strings, so the
		/// state machine receives them as different events.
		/// </summary>
		public void coin_10_dis()
		{
			Log.Info("Sending event coin_10 dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Passing marshal false here skips logging as well as the marshaller, so the log alone
		/// cannot show whether coin_10 received "dis".
		/// </summary>
		public void coin_10_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_10 dis");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The coin_12 methods repeat the coin_10 set against the _coin_12 field. Each method
		/// touches only _coin_12, so driving coin_12 leaves every other coin unchanged.
		/// </summary>
		public void coin_12_active_static()
		{
			Log.Info("Sending event coin_12 active_static");
			// For example, coin_12_active_static() logs "Sending event coin_12 active_static" and
			// hands MarshalAsync a delegate that sends ParamEvent<string>("active_static") to
			// _coin_12.StateMachine.
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// This follows the same two-branch pattern as the coin_10 _Sync methods: marshalled with
		/// logging by default, or direct and silent when marshal is false.
		/// </summary>
		public void coin_12_active_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_12 active_static");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_12_active_static_wheel()
		{
			Log.Info("Sending event coin_12 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}

		public void coin_12_active_static_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_12 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}

		/// <summary>
		/// This sends "anim_wheel" to coin_12. As with the other async methods, the call returns
		/// without reporting whether the state machine accepted the event.
		/// </summary>
		public void coin_12_anim_wheel()
		{
			Log.Info("Sending event coin_12 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
		}

		public void coin_12_anim_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_12 anim_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}

		public void coin_12_active()
		{
			Log.Info("Sending event coin_12 active");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// Called with marshal true, this passes a delegate to ContextMarshaller.Marshal with
		/// this.Game. Called with false, it calls _coin_12.StateMachine.SendEvent directly with the
		/// same "active" payload.
		/// </summary>
		public void coin_12_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_12 active");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_12_dis_wheel()
		{
			Log.Info("Sending event coin_12 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
		}

		public void coin_12_dis_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_12 dis_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}

		public void coin_12_active_wheel()
		{
			Log.Info("Sending event coin_12 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
		}

		public void coin_12_active_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_12 active_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// This sends "dis" to coin_12. The log text repeats the coin number and the event name, so
		/// the two log lines for "dis" and "dis_wheel" can be told apart.
		/// </summary>
		public void coin_12_dis()
		{
			Log.Info("Sending event coin_12 dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_12_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_12 dis");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The coin_11 methods come after coin_12 here, but the order has no effect. Each method
		/// stands alone and shares no state beyond its coin field and Game.
		/// </summary>
		public void coin_11_active_static()
		{
			Log.Info("Sending event coin_11 active_static");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// The default marshal true keeps this call on the same marshalled path as the async method
		/// above; only the marshaller entry point differs.
		/// </summary>
		public void coin_11_active_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_11 active_static");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_11_active_static_wheel()
		{
			Log.Info("Sending event coin_11 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}

		public void coin_11_active_static_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_11 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}

		public void coin_11_anim_wheel()
		{
			Log.Info("Sending event coin_11 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
		}

		public void coin_11_anim_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_11 anim_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}

		/// <summary>
		/// This sends "active" to coin_11. The delegate reads _coin_11 only when it runs, so the
		/// coin that receives the event is whichever one the field holds at that moment.
		/// </summary>
		public void coin_11_active()
		{
			Log.Info("Sending event coin_11 active");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_11_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_11 active");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_11_dis_wheel()
		{
			Log.Info("Sending event coin_11 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
		}

		public void coin_11_dis_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_11 dis_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}

		public void coin_11_active_wheel()
		{
			Log.Info("Sending event coin_11 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
		}

		public void coin_11_active_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_11 active_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}

		public void coin_11_dis()
		{
			Log.Info("Sending event coin_11 dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Passing false sends "dis" to coin_11 at once on the current thread. The default true
		/// routes it through ContextMarshaller.Marshal and logs it first.
		/// </summary>
		public void coin_11_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_11 dis");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The coin_9 methods send the same seven event names to _coin_9.StateMachine, with the
		/// same async and _Sync split.
		/// </summary>
		public void coin_9_active_static()
		{
			Log.Info("Sending event coin_9 active_static");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_9_active_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_9 active_static");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// This sends "active_static_wheel" to coin_9 through MarshalAsync. The log line is written
		/// first, on the caller's thread.
		/// </summary>
		public void coin_9_active_static_wheel()
		{
			Log.Info("Sending event coin_9 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}

		public void coin_9_active_static_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_9 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}

		public void coin_9_anim_wheel()
		{
			Log.Info("Sending event coin_9 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
		}

		public void coin_9_anim_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_9 anim_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}

		public void coin_9_active()
		{
			Log.Info("Sending event coin_9 active");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_9_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_9 active");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_9_dis_wheel()
		{
			Log.Info("Sending event coin_9 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
		}

		/// <summary>
		/// On the direct branch, SendEvent runs before this method returns. Code placed after a
		/// call with marshal false can therefore rely on the event having been sent.
		/// </summary>
		public void coin_9_dis_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_9 dis_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}

		public void coin_9_active_wheel()
		{
			Log.Info("Sending event coin_9 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
		}

		public void coin_9_active_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_9 active_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}

		public void coin_9_dis()
		{
			Log.Info("Sending event coin_9 dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_9_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_9 dis");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The coin_8 methods mirror the coin_9 set against _coin_8. The coin number appears in the
		/// method name, the log text and the field, so all three change together.
		/// </summary>
		public void coin_8_active_static()
		{
			Log.Info("Sending event coin_8 active_static");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_8_active_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_8 active_static");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_8_active_static_wheel()
		{
			Log.Info("Sending event coin_8 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}

		public void coin_8_active_static_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_8 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}

		public void coin_8_anim_wheel()
		{
			Log.Info("Sending event coin_8 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
		}

		public void coin_8_anim_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_8 anim_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}

		public void coin_8_active()
		{
			Log.Info("Sending event coin_8 active");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// For example, coin_8_active_Sync() logs "Sending event coin_8 active" and calls Marshal.
		/// coin_8_active_Sync(false) calls SendEvent with "active" directly and writes no log line.
		/// </summary>
		public void coin_8_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_8 active");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_8_dis_wheel()
		{
			Log.Info("Sending event coin_8 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
		}

		public void coin_8_dis_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_8 dis_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}

		public void coin_8_active_wheel()
		{
			Log.Info("Sending event coin_8 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
		}

		public void coin_8_active_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_8 active_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// This sends "dis" to coin_8. The event object is created inside the lambda, so it is only
		/// built when the marshaller runs the delegate.
		/// </summary>
		public void coin_8_dis()
		{
			Log.Info("Sending event coin_8 dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_8_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_8 dis");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The coin_7 methods target _coin_7 and use the same event strings as the other coins. A
		/// caller that needs coin_7 must use these members, because no shared method here takes a
		/// coin number.
		/// </summary>
		public void coin_7_active_static()
		{
			Log.Info("Sending event coin_7 active_static");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// The marshal flag works as in the other _Sync methods. With the default true, the event
		/// is logged and sent through ContextMarshaller.Marshal. With false, it goes straight to
		/// _coin_7.StateMachine.
		/// </summary>
		public void coin_7_active_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event coin_7 active_static");
				Pulse.ContextMarshaller.Marshal(this.Game, ()=>_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// This sends "active_static_wheel" to coin_7 through MarshalAsync and discards the result,
		/// so the caller cannot wait for the send or see a failure from it.
		/// </summary>
		public void coin_7_active_static_wheel()
		{
			Log.Info("Sending event coin_7 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, ()=>_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}
	}
}
