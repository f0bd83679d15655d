/*
 * Drives the animation state machines of the coin_0, coin_1 and coin_2 nodes and of the
 * progress_NprogressAnticipation nodes by sending each one a named string event wrapped in a Pulse
 * ParamEvent<string>. Each method is tied to one node field and one event name. The plain form
 * always logs and then passes the send to ContextMarshaller.MarshalAsync with Game. The _Sync form
 * logs and passes it to ContextMarshaller.Marshal by default, or, when marshal is false, sends the
 * event at once on the caller's context and writes no log line. The methods keep no state of their
 * own; they only read the node fields and Game when they run.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Input;

using MetroLog;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	public partial class CIVMapmap_1ViewBase : Node
	{
		/// <summary>
		/// The marshal parameter defaults to true, so coin_2_anim_wheel_Sync() with no argument
		/// takes the Marshal path. Only an explicit false picks the direct send.
		/// </summary>
		public void coin_2_anim_wheel_Sync(bool marshal = true)
		{
			// The branch is the only difference between the two paths: the same event name reaches
			// the same node either way, and only the route and the logging change.
			if (marshal)
			{
				// The log is written on the caller's side before the lambda is handed over. The
				// same text is used by the plain form, so the log alone cannot tell which route a
				// send took.
				Log.Info("Sending event coin_2 anim_wheel");
				// The lambda captures this, not the node, so _coin_2 is read when the lambda runs.
				// If the field were reassigned between the call and the run, the node held at run
				// time is the one that gets the event.
				ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
			}
			else
			{
				// Direct path: no log and no ContextMarshaller hop, so the SendEvent call runs
				// right here on whatever context called coin_2_anim_wheel_Sync(false).
				_coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		/// <summary>
		/// The plain form has no marshal switch. It always logs and always goes through
		/// MarshalAsync, and it returns nothing, so the caller gets no value back from the send.
		/// </summary>
		public void coin_2_active()
		{
			// Written unconditionally, before the hand-off to MarshalAsync.
			Log.Info("Sending event coin_2 active");
			// A new ParamEvent<string> is built inside the lambda each time it runs, so repeated
			// calls never share one event object.
			ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
		}

		/// <summary>
		/// Same three-way shape as the other _Sync methods: coin_2_active_Sync() logs and uses
		/// Marshal, while coin_2_active_Sync(false) sends "active" directly with no log.
		/// </summary>
		public void coin_2_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_2 active");
				ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
			}
			else
			{
				// Unlogged path; a trace of coin_2 events read from the log will not include sends
				// made this way.
				_coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// "dis_wheel" is a separate event from "dis". Nothing here links the two or records which
		/// one was last sent.
		/// </summary>
		public void coin_2_dis_wheel()
		{
			Log.Info("Sending event coin_2 dis_wheel");
			// The event name is a plain string literal, and nothing in this method checks it
			// against the names the coin's state machine defines.
			ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
		}

		/// <summary>
		/// Calling this twice sends "dis_wheel" twice. No duplicate check is made on either path.
		/// </summary>
		public void coin_2_dis_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_2 dis_wheel");
				ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
			}
			else
			{
				// Direct send of "dis_wheel" on the caller's context, with no log.
				_coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		/// <summary>
		/// Fire-and-pass form for "active_wheel" on coin_2: it logs, then passes the send to
		/// MarshalAsync with Game.
		/// </summary>
		public void coin_2_active_wheel()
		{
			Log.Info("Sending event coin_2 active_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
		}

		/// <summary>
		/// With marshal true, the send goes through Marshal instead of MarshalAsync. That choice of
		/// ContextMarshaller entry point is the whole difference from coin_2_active_wheel.
		/// </summary>
		public void coin_2_active_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_2 active_wheel");
				ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// "dis" on coin_2: this method and coin_2_dis_Sync below both address the same node field
		/// and the same event name.
		/// </summary>
		public void coin_2_dis()
		{
			Log.Info("Sending event coin_2 dis");
			ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Worked example: coin_2_dis_Sync() writes "Sending event coin_2 dis" and hands the
		/// SendEvent lambda to Marshal, whereas coin_2_dis_Sync(false) calls
		/// _coin_2.StateMachine.SendEvent with "dis" immediately.
		/// </summary>
		public void coin_2_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_2 dis");
				ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// From here the same pattern targets _coin_1. Through these methods coin_1 receives seven
		/// event names: active_static, active_static_wheel, anim_wheel, active, dis_wheel,
		/// active_wheel and dis.
		/// </summary>
		public void coin_1_active_static()
		{
			Log.Info("Sending event coin_1 active_static");
			// Only the field (_coin_1) and the literal change from the coin_2 methods. Copying a
			// block for another node means changing the field, the string in the lambda and the
			// log text together.
			ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// Worked example: coin_1_active_static_Sync(false) logs nothing and sends "active_static"
		/// at once. coin_1_active_static_Sync() logs "Sending event coin_1 active_static" and sends
		/// through Marshal.
		/// </summary>
		public void coin_1_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_1 active_static");
				ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// "active_static_wheel" is its own event name, not a combination of "active_static" and
		/// "active_wheel"; one SendEvent with this single string is made.
		/// </summary>
		public void coin_1_active_static_wheel()
		{
			Log.Info("Sending event coin_1 active_static_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
		}

		public void coin_1_active_static_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_1 active_static_wheel");
				ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		/// <summary>
		/// Logs and passes the "anim_wheel" send for _coin_1 to MarshalAsync with Game.
		/// </summary>
		public void coin_1_anim_wheel()
		{
			Log.Info("Sending event coin_1 anim_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
		}

		public void coin_1_anim_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_1 anim_wheel");
				ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}
		/// <summary>
		/// The plain/_Sync pair for "active" on _coin_1 mirrors the coin_2 pair, with only the
		/// field changed.
		/// </summary>
		public void coin_1_active()
		{
			Log.Info("Sending event coin_1 active");
			ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
		}

		public void coin_1_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_1 active");
				ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
			}
			else
			{
				_coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// "dis_wheel" for coin_1. The order in which callers send the active and dis events is up
		/// to them; these methods impose none.
		/// </summary>
		public void coin_1_dis_wheel()
		{
			Log.Info("Sending event coin_1 dis_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
		}

		public void coin_1_dis_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_1 dis_wheel");
				ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		/// <summary>
		/// Logs, then passes the "active_wheel" send for _coin_1 to MarshalAsync.
		/// </summary>
		public void coin_1_active_wheel()
		{
			Log.Info("Sending event coin_1 active_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
		}

		public void coin_1_active_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_1 active_wheel");
				ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// "dis" for coin_1, passed to MarshalAsync after the log line.
		/// </summary>
		public void coin_1_dis()
		{
			Log.Info("Sending event coin_1 dis");
			ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		public void coin_1_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_1 dis");
				ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The coin_0 block carries the same seven event names as coin_1, each again as a plain
		/// form and a _Sync form.
		/// </summary>
		public void coin_0_active_static()
		{
			Log.Info("Sending event coin_0 active_static");
			ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// coin_0_active_static_Sync() goes through Marshal with a log line, and
		/// coin_0_active_static_Sync(false) sends at once without one.
		/// </summary>
		public void coin_0_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_0 active_static");
				ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// Logs, then passes the "active_static_wheel" send for _coin_0 to MarshalAsync.
		/// </summary>
		public void coin_0_active_static_wheel()
		{
			Log.Info("Sending event coin_0 active_static_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
		}

		public void coin_0_active_static_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_0 active_static_wheel");
				ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		/// <summary>
		/// "anim_wheel" for coin_0, passed to MarshalAsync after logging.
		/// </summary>
		public void coin_0_anim_wheel()
		{
			Log.Info("Sending event coin_0 anim_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
		}

		public void coin_0_anim_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_0 anim_wheel");
				ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		/// <summary>
		/// "active" for coin_0; a new ParamEvent is built when the lambda runs.
		/// </summary>
		public void coin_0_active()
		{
			Log.Info("Sending event coin_0 active");
			ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
		}

		public void coin_0_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_0 active");
				ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
			}
			else
			{
				_coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// "dis_wheel" for coin_0, passed to MarshalAsync after logging.
		/// </summary>
		public void coin_0_dis_wheel()
		{
			Log.Info("Sending event coin_0 dis_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
		}

		public void coin_0_dis_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_0 dis_wheel");
				ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		/// <summary>
		/// "active_wheel" for coin_0, passed to MarshalAsync after logging.
		/// </summary>
		public void coin_0_active_wheel()
		{
			Log.Info("Sending event coin_0 active_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
		}

		public void coin_0_active_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_0 active_wheel");
				ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		/// <summary>
		/// "dis" for coin_0, passed to MarshalAsync after logging.
		/// </summary>
		public void coin_0_dis()
		{
			Log.Info("Sending event coin_0 dis");
			ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		/// <summary>
		/// As with the other _Sync methods, the marshal flag decides both the route and whether a
		/// log line is written.
		/// </summary>
		public void coin_0_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_0 dis");
				ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The progress blocks use two event names per node, "play" and "empty", on fields numbered
		/// from 16 down. The number is part of the field name, not a parameter, so each node needs
		/// its own pair of methods.
		/// </summary>
		public void progress_16progressAnticipation_play()
		{
			Log.Info("Sending event progress_16progressAnticipation play");
			// Worked example: progress_16progressAnticipation_play() logs "Sending event
			// progress_16progressAnticipation play" and passes the send of "play" to
			// _progress_16progressAnticipation to MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
		}

		/// <summary>
		/// progress_16progressAnticipation_play_Sync(false) skips both the log and Marshal and
		/// sends "play" at once.
		/// </summary>
		public void progress_16progressAnticipation_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_16progressAnticipation play");
				ContextMarshaller.Marshal(Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
			}
			else
			{
				_progress_16progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}

		/// <summary>
		/// "empty" is sent through the same path as "play"; nothing here requires "play" to have
		/// been sent first.
		/// </summary>
		public void progress_16progressAnticipation_empty()
		{
			Log.Info("Sending event progress_16progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		public void progress_16progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_16progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			}
			else
			{
				_progress_16progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Same play/empty pair for the node numbered 15.
		/// </summary>
		public void progress_15progressAnticipation_play()
		{
			Log.Info("Sending event progress_15progressAnticipation play");
			ContextMarshaller.MarshalAsync(Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
		}

		public void progress_15progressAnticipation_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_15progressAnticipation play");
				ContextMarshaller.Marshal(Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
			}
			else
			{
				_progress_15progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}

		/// <summary>
		/// "empty" for the node numbered 15, passed to MarshalAsync after logging.
		/// </summary>
		public void progress_15progressAnticipation_empty()
		{
			Log.Info("Sending event progress_15progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		public void progress_15progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_15progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			}
			else
			{
				_progress_15progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Same play/empty pair for the node numbered 14.
		/// </summary>
		public void progress_14progressAnticipation_play()
		{
			Log.Info("Sending event progress_14progressAnticipation play");
			ContextMarshaller.MarshalAsync(Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
		}

		public void progress_14progressAnticipation_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_14progressAnticipation play");
				ContextMarshaller.Marshal(Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
			}
			else
			{
				_progress_14progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}

		/// <summary>
		/// "empty" for the node numbered 14, passed to MarshalAsync after logging.
		/// </summary>
		public void progress_14progressAnticipation_empty()
		{
			Log.Info("Sending event progress_14progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		public void progress_14progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_14progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			}
			else
			{
				_progress_14progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Same play/empty pair for the node numbered 13.
		/// </summary>
		public void progress_13progressAnticipation_play()
		{
			Log.Info("Sending event progress_13progressAnticipation play");
			ContextMarshaller.MarshalAsync(Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
		}

		public void progress_13progressAnticipation_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_13progressAnticipation play");
				ContextMarshaller.Marshal(Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
			}
			else
			{
				_progress_13progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}

		/// <summary>
		/// "empty" for the node numbered 13, passed to MarshalAsync after logging.
		/// </summary>
		public void progress_13progressAnticipation_empty()
		{
			Log.Info("Sending event progress_13progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		public void progress_13progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_13progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			}
			else
			{
				_progress_13progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Same play/empty pair for the node numbered 12.
		/// </summary>
		public void progress_12progressAnticipation_play()
		{
			Log.Info("Sending event progress_12progressAnticipation play");
			ContextMarshaller.MarshalAsync(Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
		}

		public void progress_12progressAnticipation_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_12progressAnticipation play");
				ContextMarshaller.Marshal(Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
			}
			else
			{
				_progress_12progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}

		/// <summary>
		/// Worked example: progress_12progressAnticipation_empty() logs "Sending event
		/// progress_12progressAnticipation empty" and passes the send of "empty" to MarshalAsync
		/// with Game.
		/// </summary>
		public void progress_12progressAnticipation_empty()
		{
			Log.Info("Sending event progress_12progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		public void progress_12progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_12progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			}
			else
			{
				_progress_12progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Same play/empty pair for the node numbered 11.
		/// </summary>
		public void progress_11progressAnticipation_play()
		{
			Log.Info("Sending event progress_11progressAnticipation play");
			ContextMarshaller.MarshalAsync(Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
		}

		public void progress_11progressAnticipation_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_11progressAnticipation play");
				ContextMarshaller.Marshal(Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
			}
			else
			{
				_progress_11progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}

		/// <summary>
		/// "empty" for the node numbered 11, passed to MarshalAsync after logging.
		/// </summary>
		public void progress_11progressAnticipation_empty()
		{
			Log.Info("Sending event progress_11progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		public void progress_11progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_11progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			}
			else
			{
				_progress_11progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Same play/empty pair for the node numbered 10.
		/// </summary>
		public void progress_10progressAnticipation_play()
		{
			Log.Info("Sending event progress_10progressAnticipation play");
			ContextMarshaller.MarshalAsync(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
		}

		public void progress_10progressAnticipation_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_10progressAnticipation play");
				ContextMarshaller.Marshal(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
			}
			else
			{
				_progress_10progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}

		/// <summary>
		/// "empty" for the node numbered 10, passed to MarshalAsync after logging.
		/// </summary>
		public void progress_10progressAnticipation_empty()
		{
			Log.Info("Sending event progress_10progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		public void progress_10progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_10progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			}
			else
			{
				_progress_10progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Same play/empty pair for the node numbered 9.
		/// </summary>
		public void progress_9progressAnticipation_play()
		{
			Log.Info("Sending event progress_9progressAnticipation play");
			ContextMarshaller.MarshalAsync(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
		}

		public void progress_9progressAnticipation_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_9progressAnticipation play");
				ContextMarshaller.Marshal(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
			}
			else
			{
				_progress_9progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}

		/// <summary>
		/// "empty" for the node numbered 9, passed to MarshalAsync after logging.
		/// </summary>
		public void progress_9progressAnticipation_empty()
		{
			Log.Info("Sending event progress_9progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		public void progress_9progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_9progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			}
			else
			{
				_progress_9progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Logs, then passes the "play" send for the node numbered 8 to MarshalAsync with Game, in
		/// the same way as the plain play methods above.
		/// </summary>
		public void progress_8progressAnticipation_play()
		{
			Log.Info("Sending event progress_8progressAnticipation play");
			ContextMarshaller.MarshalAsync(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
		}

	}
}
