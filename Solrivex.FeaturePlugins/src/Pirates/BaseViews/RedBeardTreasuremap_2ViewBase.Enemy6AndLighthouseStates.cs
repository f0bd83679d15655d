/*
 * Forwards named events to three state machines held by the view: the enemyStates and
 * shipGlowController machines of enemyController_6, and the lighthouseAnimStates machine. Most
 * events come as a pair of methods. The plain form logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game as the context. The _Sync form has a marshal flag that
 * chooses between ContextMarshaller.Marshal and a direct send on the caller's thread. Every send
 * builds a new ParamEvent<string> that carries only the event text, and this code shares no state
 * beyond the three controller fields and Game.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_2ViewBase : Node
    {
		/// <summary>
		/// Sends "enemyStates_3_default" to the enemyStates machine. With marshal left at its
		/// default of true, it logs and runs the send through ContextMarshaller.Marshal with Game
		/// as the context. With false it skips both the log and the marshaller, so the send runs on
		/// whatever thread called this method.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// The log line is written before the marshaller is called, so the message appears
				// even if the marshalled send later throws or does nothing.
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_default");
				// The ParamEvent is created inside the lambda, so it is built when and where the
				// marshaller runs the delegate, not on the calling thread.
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default")));
			}
			else
			{
				// This branch writes no log line, so a send made this way leaves no trace of that
				// message in the log.
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default"));
			}
		}
		
		/// <summary>
		/// The plain form has no flag and always goes through MarshalAsync, so it cannot send
		/// directly on the caller's thread. Use the _Sync form with false when a direct send is
		/// wanted.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_hide()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_4_hide");
			// The lambda captures this and reads _enemyController_6enemyStates only when the
			// marshaller invokes it. If the field is reassigned between this call and that run,
			// the newer controller receives the event.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide")));
		}
		/// <summary>
		/// Example: calling this with false takes the else branch, and "enemyStates_4_hide" is sent
		/// straight to the enemyStates machine with no log line and no marshaller call.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_4_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide")));
			}
			else
			{
				// This is the same text the marshalled branch sends, so the flag changes only how
				// the event is delivered, not which event it is.
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide"));
			}
		}
		
		/// <summary>
		/// The damage events for index 4 differ from one another only by their trailing digit
		/// inside the string. That string is the only thing that tells them apart when they reach
		/// the machine.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_damage_2()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_2");
			// MarshalAsync gets the same Game context and the same kind of delegate as Marshal
			// does in the _Sync form. Only the marshaller method differs.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_2")));
		}
		public void enemyController_6enemyStates_enemyStates_4_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_2")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_2"));
			}
		}
		
		/// <summary>
		/// Declared after damage_2 but sending damage_0. The order of the methods in this file
		/// carries no meaning, because each method stands alone.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_damage_0()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_0")));
		}
		public void enemyController_6enemyStates_enemyStates_4_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_0");
				// A new ParamEvent<string> is allocated on every call, so repeated calls never
				// share an event instance.
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_0")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_0"));
			}
		}
		
		/// <summary>
		/// Sends "enemyStates_4_damage_1" to the same enemyStates machine as the other index-4
		/// methods.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_damage_1()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_1");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_1")));
		}
		public void enemyController_6enemyStates_enemyStates_4_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_1")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_1"));
			}
		}
		
		/// <summary>
		/// Completes the index-4 group of the enemyStates machine: damage_0, damage_1, damage_2,
		/// hide and default.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_default()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_4_default");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_default")));
		}
		/// <summary>
		/// Follows the same three-way pattern as the other _Sync methods. The log and Marshal
		/// happen together when marshal is true, and neither happens when it is false.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_4_default");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_default")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_default"));
			}
		}
		
		/// <summary>
		/// Starts the index-1 group. The same five event kinds exist for indexes 0, 1, 2 and 4, all
		/// sent to _enemyController_6enemyStates and told apart only by their string.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_1_damage_1()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_1");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
		}
		public void enemyController_6enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}
		
		/// <summary>
		/// Sends "enemyStates_1_hide". The hide events for the different indexes are separate
		/// strings, so hiding at one index sends nothing for the others.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_1_hide()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_1_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
		}
		public void enemyController_6enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_1_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
			}
		}
		
		public void enemyController_6enemyStates_enemyStates_1_damage_2()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_2");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
		}
		/// <summary>
		/// Both branches send "enemyStates_1_damage_2". If the text changes, it must change in both
		/// the Marshal lambda and the direct call, or the two delivery modes will send different
		/// events.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}
		
		public void enemyController_6enemyStates_enemyStates_1_damage_0()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
		}
		public void enemyController_6enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_0");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}
		
		/// <summary>
		/// Sends "enemyStates_1_default". The log message spells out the controller and event names
		/// so that log entries can be traced back to the machine that received them.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_1_default()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_1_default");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_default")));
		}
		public void enemyController_6enemyStates_enemyStates_1_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_1_default");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_default")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_default"));
			}
		}
		
		/// <summary>
		/// Starts the index-2 group, which sends damage_0, damage_1, damage_2, hide and default
		/// with the "enemyStates_2_" prefix.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_2_damage_0()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
		}
		public void enemyController_6enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_0");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}
		
		public void enemyController_6enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_1");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
		}
		public void enemyController_6enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}
		
		/// <summary>
		/// Like every plain form, it returns once MarshalAsync has been called and reports nothing
		/// back about the send.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_2");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
		}
		public void enemyController_6enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}
		
		/// <summary>
		/// Sends "enemyStates_2_hide" to the enemyStates machine through MarshalAsync.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_2_hide()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_2_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
		}
		public void enemyController_6enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_2_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
			}
		}
		
		/// <summary>
		/// Sends "enemyStates_2_default". Calling it twice queues two separate sends, because this
		/// code does not check for or skip duplicates.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_2_default()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_2_default");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_default")));
		}
		public void enemyController_6enemyStates_enemyStates_2_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_2_default");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_default")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_default"));
			}
		}
		
		/// <summary>
		/// The event text is passed exactly as it is spelled here. Only that string, not the method
		/// name, reaches the state machine, so its spelling must stay matched to the event the
		/// machine handles.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_destoyed()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_destoyed");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
		}
		/// <summary>
		/// Like the other _Sync methods, this one offers a marshalled send with a log line or a
		/// direct unlogged send, chosen by the flag.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_destoyed");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
			}
		}
		
		/// <summary>
		/// Sends "enemyStates_base", which, like "enemyStates_destoyed", has no index in its text.
		/// One call therefore reaches the machine without naming an index.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_base()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_base");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
		}
		public void enemyController_6enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_base");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
			}
		}
		
		/// <summary>
		/// Starts the index-0 group, sending the same five kinds of event with the "enemyStates_0_"
		/// prefix.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_2");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
		}
		public void enemyController_6enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}
		
		/// <summary>
		/// Sends "enemyStates_0_hide" through MarshalAsync with Game as the context.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_0_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
		}
		public void enemyController_6enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_0_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
			}
		}
		
		/// <summary>
		/// Sends "enemyStates_0_damage_0" and is built the same way as the damage methods for the
		/// other indexes.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
		}
		public void enemyController_6enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_0");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}
		
		/// <summary>
		/// Sends "enemyStates_0_damage_1". Only the text inside the ParamEvent separates it from
		/// the index-1, 2 and 4 events of the same kind.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_1");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
		}
		public void enemyController_6enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}
		
		/// <summary>
		/// Completes the index-0 group by sending "enemyStates_0_default".
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_0_default()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_0_default");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_default")));
		}
		public void enemyController_6enemyStates_enemyStates_0_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_0_default");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_default")));
			}
			else
			{
				_enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_default"));
			}
		}
		
		/// <summary>
		/// From here on, the events go to _enemyController_6shipGlowController instead of the
		/// enemyStates machine. A hide here is a different string on a different machine from the
		/// enemyStates hide events.
		/// </summary>
		public void enemyController_6shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_6shipGlowController shipGlowController_hide_anim");
			// The lambda reads the shipGlowController field only when it runs, just as the
			// enemyStates sends read their own field.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
		}
		public void enemyController_6shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6shipGlowController shipGlowController_hide_anim");
				ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
			}
			else
			{
				_enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}
		
		/// <summary>
		/// Sends "shipGlowController_show_anim" to the ship glow machine through MarshalAsync.
		/// </summary>
		public void enemyController_6shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show_anim");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
		}
		public void enemyController_6shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show_anim");
				ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
			}
			else
			{
				_enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}
		
		/// <summary>
		/// "shipGlowController_show" and "shipGlowController_show_anim" are distinct strings, so
		/// calling one of these methods never sends the other's event.
		/// </summary>
		public void enemyController_6shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
		}
		public void enemyController_6shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show");
				ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
			}
			else
			{
				_enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}
		
		/// <summary>
		/// Sends "shipGlowController_empty" to the ship glow machine through MarshalAsync.
		/// </summary>
		public void enemyController_6shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_6shipGlowController shipGlowController_empty");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
		}
		/// <summary>
		/// The direct branch sends "shipGlowController_empty" on the caller's thread without
		/// logging.
		/// </summary>
		public void enemyController_6shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6shipGlowController shipGlowController_empty");
				ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
			}
			else
			{
				_enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}
		
		/// <summary>
		/// From here on, the events go to the _lighthouseAnimStates machine. Its event strings
		/// carry no controller prefix, only "lighthouse_".
		/// </summary>
		public void lighthouseAnimStates_lighthouse_off()
		{
			Log.Info("Sending event lighthouseAnimStates lighthouse_off");
			ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_off")));
		}
		/// <summary>
		/// With true, logs and marshals through Marshal with Game. With false, sends
		/// "lighthouse_off" directly without a log line.
		/// </summary>
		public void lighthouseAnimStates_lighthouse_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lighthouseAnimStates lighthouse_off");
				ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_off")));
			}
			else
			{
				_lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_off"));
			}
		}
		
		/// <summary>
		/// Sends "lighthouse_anim", which is a separate event from "lighthouse_on" and
		/// "lighthouse_off".
		/// </summary>
		public void lighthouseAnimStates_lighthouse_anim()
		{
			Log.Info("Sending event lighthouseAnimStates lighthouse_anim");
			ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_anim")));
		}
		public void lighthouseAnimStates_lighthouse_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lighthouseAnimStates lighthouse_anim");
				ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_anim")));
			}
			else
			{
				_lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_anim"));
			}
		}
		
		/// <summary>
		/// Sends "lighthouse_on" only through MarshalAsync. In this file, no flag lets this event
		/// be sent directly on the caller's thread.
		/// </summary>
		public void lighthouseAnimStates_lighthouse_on()
		{
			Log.Info("Sending event lighthouseAnimStates lighthouse_on");
			ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_on")));
		}
    }
}
