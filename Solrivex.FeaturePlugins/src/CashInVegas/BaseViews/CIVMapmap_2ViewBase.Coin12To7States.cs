/*
 * Drives the scene's coin nodes by sending named string events to each coin's state machine, with
 * methods grouped by coin and then by event name. Each plain method writes an info log line and
 * hands the send to Pulse.ContextMarshaller.MarshalAsync with Game. Each _Sync method instead
 * takes a marshal flag that chooses between Pulse.ContextMarshaller.Marshal and a direct send on
 * the calling thread. The coin nodes are the _coin_N fields of this partial class. The only
 * payload an event carries is its name, wrapped in a new ParamEvent<string> on each call.
 */
using Pulse.Events;
using Pulse.Scene;


using Solrivex.Shared;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews {
	/*
	
	methods to communicate to the actual view scene
	
	*/
	public partial class CIVMapmap_2ViewBase: Node {
		
		/// <summary>
		/// Sends "active_static" to _coin_12's state machine. With the default marshal = true the
		/// send goes through Marshal with Game. Passing false runs SendEvent inline on whatever
		/// thread calls this and writes no log entry.
		/// </summary>
		public void coin_12_active_static_Sync(bool marshal = true) {
			if (marshal) {
				// The log line is written before the delegate is handed over, so it records that
				// the event was requested, not that the state machine handled it.
				Log.Info("Sending event coin_12 active_static");
				// The lambda reads the _coin_12 field when it executes, not when it is created. If
				// the field is null at that moment, the NullReferenceException comes from inside
				// the delegate rather than from this method before the hand-off.
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
				);
			} else {
				// Direct branch: coin_12_active_static_Sync(false) calls SendEvent on _coin_12
				// right away with "active_static", and no log line is written.
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		
		
		/// <summary>
		/// Has no flag, so it always routes through MarshalAsync with Game and always logs. It
		/// returns nothing that tells the caller whether the event was delivered.
		/// </summary>
		public void coin_12_active_static_wheel() {
			Log.Info("Sending event coin_12 active_static_wheel");
			// Uses the same literal as coin_12_active_static_wheel_Sync. Both literals must stay
			// spelled identically so that both entry points deliver the same event name.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
			);
		}
		
		/// <summary>
		/// Sync counterpart of the method above. Example: coin_12_active_static_wheel_Sync() logs,
		/// then passes the send to Marshal; coin_12_active_static_wheel_Sync(false) only sends.
		/// </summary>
		public void coin_12_active_static_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_12 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
				);
			} else {
				// Unmarshalled path; any exception from SendEvent surfaces directly to the caller
				// of this method.
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "anim_wheel" for _coin_12 through MarshalAsync, after logging "Sending event
		/// coin_12 anim_wheel".
		/// </summary>
		public void coin_12_anim_wheel() {
			Log.Info("Sending event coin_12 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"))
			);
		}
		
		/// <summary>
		/// marshal defaults to true, so the unmarshalled send happens only when a caller passes
		/// false explicitly.
		/// </summary>
		public void coin_12_anim_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_12 anim_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_12.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"))
				);
			} else {
				// Skips Log.Info, so sends made with marshal = false leave no trace in the log
				// output.
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}
		
		
		/// <summary>
		/// Sends the bare "active" event, which is a different string from "active_static",
		/// "active_wheel" and "active_static_wheel". Picking the wrong method picks a different
		/// event.
		/// </summary>
		public void coin_12_active() {
			Log.Info("Sending event coin_12 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active"))
			);
		}
		
		/// <summary>
		/// Same three-way choice as the other _Sync methods: marshal = true logs and calls Marshal,
		/// and marshal = false sends "active" inline without logging.
		/// </summary>
		public void coin_12_active_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_12 active");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active"))
				);
			} else {
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		
		
		/// <summary>
		/// Queues "dis_wheel" for _coin_12 via MarshalAsync. The ParamEvent is built inside the
		/// lambda, so it is created only when the delegate runs.
		/// </summary>
		public void coin_12_dis_wheel() {
			Log.Info("Sending event coin_12 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"))
			);
		}
		
		/// <summary>
		/// With marshal = true the log and the Marshal call both use Game; with false, Game is not
		/// touched at all.
		/// </summary>
		public void coin_12_dis_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_12 dis_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"))
				);
			} else {
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "active_wheel" for _coin_12. The log text is built from the same coin and event
		/// names as the literal it sends.
		/// </summary>
		public void coin_12_active_wheel() {
			Log.Info("Sending event coin_12 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"))
			);
		}
		
		/// <summary>
		/// The log message and the event literal are separate strings. Renaming one without the
		/// other makes the log disagree with what is actually sent.
		/// </summary>
		public void coin_12_active_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_12 active_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"))
				);
			} else {
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}
		
		
		/// <summary>
		/// Last _coin_12 event. The log line reads "Sending event coin_12 dis" and the queued send
		/// carries "dis".
		/// </summary>
		public void coin_12_dis() {
			Log.Info("Sending event coin_12 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis"))
			);
		}
		
		/// <summary>
		/// Example: coin_12_dis_Sync(true) logs and marshals the send of "dis";
		/// coin_12_dis_Sync(false) sends "dis" on the caller's thread.
		/// </summary>
		public void coin_12_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_12 dis");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis"))
				);
			} else {
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		
		/// <summary>
		/// Opens the _coin_11 group. It carries the seven event names of the _coin_12 methods, in
		/// the same order, and each name has both a plain and a _Sync method here.
		/// </summary>
		public void coin_11_active_static() {
			Log.Info("Sending event coin_11 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
			);
		}
		
		/// <summary>
		/// Only the target field differs from the _coin_12 version: "active_static" goes to
		/// _coin_11's state machine, marshalled unless marshal is false.
		/// </summary>
		public void coin_11_active_static_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_11 active_static");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
				);
			} else {
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		
		
		/// <summary>
		/// Queues "active_static_wheel" for _coin_11 through MarshalAsync, logging first.
		/// </summary>
		public void coin_11_active_static_wheel() {
			Log.Info("Sending event coin_11 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
			);
		}
		
		public void coin_11_active_static_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_11 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
				);
			} else {
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}
		
		
		/// <summary>
		/// Logs "Sending event coin_11 anim_wheel" and hands the send of "anim_wheel" to
		/// MarshalAsync with Game.
		/// </summary>
		public void coin_11_anim_wheel() {
			Log.Info("Sending event coin_11 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"))
			);
		}
		
		public void coin_11_anim_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_11 anim_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_11.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"))
				);
			} else {
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "active" for _coin_11. The closure captures this, so it sees whichever node
		/// _coin_11 refers to when it runs.
		/// </summary>
		public void coin_11_active() {
			Log.Info("Sending event coin_11 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active"))
			);
		}
		
		public void coin_11_active_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_11 active");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active"))
				);
			} else {
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		
		
		/// <summary>
		/// Queues "dis_wheel" for _coin_11 via MarshalAsync.
		/// </summary>
		public void coin_11_dis_wheel() {
			Log.Info("Sending event coin_11 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"))
			);
		}
		
		public void coin_11_dis_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_11 dis_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"))
				);
			} else {
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "active_wheel" for _coin_11 via MarshalAsync, after the log line.
		/// </summary>
		public void coin_11_active_wheel() {
			Log.Info("Sending event coin_11 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"))
			);
		}
		
		public void coin_11_active_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_11 active_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"))
				);
			} else {
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "dis" for _coin_11 via MarshalAsync.
		/// </summary>
		public void coin_11_dis() {
			Log.Info("Sending event coin_11 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis"))
			);
		}
		
		/// <summary>
		/// Example: coin_11_dis_Sync(false) delivers "dis" to _coin_11 immediately and writes
		/// nothing to the log.
		/// </summary>
		public void coin_11_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_11 dis");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis"))
				);
			} else {
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		
		/// <summary>
		/// Opens the _coin_10 group, which has the same seven event names, each with both variants.
		/// </summary>
		public void coin_10_active_static() {
			Log.Info("Sending event coin_10 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
			);
		}
		
		/// <summary>
		/// Sends "active_static" to _coin_10, through Marshal by default or directly when marshal
		/// is false.
		/// </summary>
		public void coin_10_active_static_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_10 active_static");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
				);
			} else {
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		
		
		/// <summary>
		/// Queues "active_static_wheel" for _coin_10 through MarshalAsync.
		/// </summary>
		public void coin_10_active_static_wheel() {
			Log.Info("Sending event coin_10 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
			);
		}
		
		public void coin_10_active_static_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_10 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
				);
			} else {
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "anim_wheel" for _coin_10 through MarshalAsync.
		/// </summary>
		public void coin_10_anim_wheel() {
			Log.Info("Sending event coin_10 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"))
			);
		}
		
		public void coin_10_anim_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_10 anim_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_10.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"))
				);
			} else {
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "active" for _coin_10 through MarshalAsync.
		/// </summary>
		public void coin_10_active() {
			Log.Info("Sending event coin_10 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active"))
			);
		}
		
		public void coin_10_active_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_10 active");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active"))
				);
			} else {
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		
		
		/// <summary>
		/// Queues "dis_wheel" for _coin_10 through MarshalAsync.
		/// </summary>
		public void coin_10_dis_wheel() {
			Log.Info("Sending event coin_10 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"))
			);
		}
		
		public void coin_10_dis_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_10 dis_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"))
				);
			} else {
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "active_wheel" for _coin_10 through MarshalAsync.
		/// </summary>
		public void coin_10_active_wheel() {
			Log.Info("Sending event coin_10 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"))
			);
		}
		
		public void coin_10_active_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_10 active_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"))
				);
			} else {
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "dis" for _coin_10 through MarshalAsync.
		/// </summary>
		public void coin_10_dis() {
			Log.Info("Sending event coin_10 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis"))
			);
		}
		
		public void coin_10_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_10 dis");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis"))
				);
			} else {
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		
		/// <summary>
		/// Opens the _coin_9 group, which again has seven event names, each with a plain and a
		/// _Sync method.
		/// </summary>
		public void coin_9_active_static() {
			Log.Info("Sending event coin_9 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
			);
		}
		
		/// <summary>
		/// Sends "active_static" to _coin_9, marshalled and logged by default, or inline and
		/// unlogged when marshal is false.
		/// </summary>
		public void coin_9_active_static_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_9 active_static");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
				);
			} else {
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		
		
		public void coin_9_active_static_wheel() {
			Log.Info("Sending event coin_9 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
			);
		}
		
		public void coin_9_active_static_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_9 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
				);
			} else {
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "anim_wheel" for _coin_9 through MarshalAsync.
		/// </summary>
		public void coin_9_anim_wheel() {
			Log.Info("Sending event coin_9 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"))
			);
		}
		
		public void coin_9_anim_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_9 anim_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_9.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"))
				);
			} else {
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}
		
		
		public void coin_9_active() {
			Log.Info("Sending event coin_9 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active"))
			);
		}
		
		public void coin_9_active_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_9 active");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active"))
				);
			} else {
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		
		
		/// <summary>
		/// Queues "dis_wheel" for _coin_9 through MarshalAsync.
		/// </summary>
		public void coin_9_dis_wheel() {
			Log.Info("Sending event coin_9 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"))
			);
		}
		
		public void coin_9_dis_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_9 dis_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"))
				);
			} else {
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}
		
		
		public void coin_9_active_wheel() {
			Log.Info("Sending event coin_9 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"))
			);
		}
		
		public void coin_9_active_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_9 active_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"))
				);
			} else {
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}
		
		
		public void coin_9_dis() {
			Log.Info("Sending event coin_9 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis"))
			);
		}
		
		/// <summary>
		/// Example: coin_9_dis_Sync() logs "Sending event coin_9 dis" and passes the send to
		/// Marshal with Game.
		/// </summary>
		public void coin_9_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_9 dis");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis"))
				);
			} else {
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		
		/// <summary>
		/// Opens the _coin_8 group, with the same seven event names, each with both variants.
		/// </summary>
		public void coin_8_active_static() {
			Log.Info("Sending event coin_8 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
			);
		}
		
		/// <summary>
		/// Sends "active_static" to _coin_8, marshalled unless marshal is false.
		/// </summary>
		public void coin_8_active_static_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_8 active_static");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
				);
			} else {
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		
		
		public void coin_8_active_static_wheel() {
			Log.Info("Sending event coin_8 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
			);
		}
		
		public void coin_8_active_static_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_8 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
				);
			} else {
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "anim_wheel" for _coin_8 through MarshalAsync.
		/// </summary>
		public void coin_8_anim_wheel() {
			Log.Info("Sending event coin_8 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"))
			);
		}
		
		public void coin_8_anim_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_8 anim_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_8.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"))
				);
			} else {
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}
		
		
		public void coin_8_active() {
			Log.Info("Sending event coin_8 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active"))
			);
		}
		
		public void coin_8_active_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_8 active");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active"))
				);
			} else {
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		
		
		/// <summary>
		/// Queues "dis_wheel" for _coin_8 through MarshalAsync.
		/// </summary>
		public void coin_8_dis_wheel() {
			Log.Info("Sending event coin_8 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"))
			);
		}
		
		public void coin_8_dis_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_8 dis_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"))
				);
			} else {
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}
		
		
		public void coin_8_active_wheel() {
			Log.Info("Sending event coin_8 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"))
			);
		}
		
		public void coin_8_active_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_8 active_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"))
				);
			} else {
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}
		
		
		/// <summary>
		/// Queues "dis" for _coin_8 through MarshalAsync.
		/// </summary>
		public void coin_8_dis() {
			Log.Info("Sending event coin_8 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis"))
			);
		}
		
		public void coin_8_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_8 dis");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis"))
				);
			} else {
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		
		/// <summary>
		/// Opens the _coin_7 group. Here "active_static" has both a plain and a _Sync method, while
		/// "active_static_wheel" has only the plain one.
		/// </summary>
		public void coin_7_active_static() {
			Log.Info("Sending event coin_7 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
			);
		}
		
		/// <summary>
		/// Sends "active_static" to _coin_7, through Marshal by default or inline when marshal is
		/// false.
		/// </summary>
		public void coin_7_active_static_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event coin_7 active_static");
				Pulse.ContextMarshaller.Marshal(Game, () => 
					_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"))
				);
			} else {
				_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		
		
		/// <summary>
		/// Queues "active_static_wheel" for _coin_7 through MarshalAsync. Callers that need a
		/// Marshal-based or unmarshalled send of this event to _coin_7 have no method for it in
		/// this class.
		/// </summary>
		public void coin_7_active_static_wheel() {
			Log.Info("Sending event coin_7 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
				_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"))
			);
		}
	}
}
