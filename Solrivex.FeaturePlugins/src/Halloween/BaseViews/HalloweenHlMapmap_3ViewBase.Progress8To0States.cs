/*
 * Forwards named string events to the state machines of numbered progress nodes, working from
 * level 8 down to 0. The particleProgression nodes receive "show" or "hide", and the
 * progressAnticipation nodes receive "anim" or "empty". Each event is wrapped in a new
 * ParamEvent<String> and passed to that node's StateMachine.SendEvent. The plain methods write a
 * log entry and hand the send to ContextMarshaller.MarshalAsync with Game. The _Sync forms take a
 * marshal flag: true logs and routes through ContextMarshaller.Marshal, and false calls SendEvent
 * directly on the calling thread without logging. None of these methods keeps state of its own;
 * they read only Game and the node fields.
 */
using System;
using Pulse;
using Pulse.Input;
using Pulse.Utils;
using Pulse.Audio;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Particles;
using Pulse.Video;
using MetroLog;
using Solrivex.Shared;
using Solrivex.Machines;
using Solrivex.Common;
using Solrivex.FeaturePlugins.Halloween;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public partial class HalloweenHlMapmap_3ViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Queues "hide" for the level-8 particle node through MarshalAsync. The method returns
		/// void, so the caller has no way to wait for the send or observe it.
		/// </summary>
		public void progress_8particleProgression_hide()
		{
			Log.Info("Sending event progress_8particleProgression hide");
			// The lambda captures this, so _progress_8particleProgression is read when the lambda
			// runs, not when this method is called. If the field is reassigned in between, the
			// newer node receives the event.
			ContextMarshaller.MarshalAsync(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		/// <summary>
		/// Sends the same "hide" to the level-8 particle node, but the caller picks the route. With
		/// marshal true it goes through ContextMarshaller.Marshal; with false it is sent in place.
		/// </summary>
		public void progress_8particleProgression_hide_Sync(Boolean marshal = true)
		{
			// Only the flag chooses the branch. Nothing here checks whether the caller's context
			// suits a direct send.
			if(marshal)
			{
				Log.Info("Sending event progress_8particleProgression hide");
				// The log entry is written before Marshal receives the lambda, so it records the
				// request, not the delivery.
				ContextMarshaller.Marshal(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				// Runs SendEvent on the calling thread and writes no log entry, so logs show only
				// the marshalled sends of this event.
				_progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" on the level-8 anticipation node. The log line comes before the hand-off,
		/// so it marks when the send was requested, not when it arrived.
		/// </summary>
		public void progress_8progressAnticipation_anim()
		{
			Log.Info("Sending event progress_8progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
		}

		/// <summary>
		/// Marshalled-or-direct form of the level-8 anim sender. With the default marshal = true,
		/// it differs from the method above only by calling Marshal instead of MarshalAsync.
		/// </summary>
		public void progress_8progressAnticipation_anim_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_8progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
			}
			else
			{
				_progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for the level-8 anticipation node. The event is identified only by the
		/// literal "empty", so editing the string changes which event the state machine receives.
		/// </summary>
		public void progress_8progressAnticipation_empty()
		{
			Log.Info("Sending event progress_8progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
		}

		/// <summary>
		/// Passing marshal: false skips both the log and ContextMarshaller and calls SendEvent
		/// immediately.
		/// </summary>
		public void progress_8progressAnticipation_empty_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_8progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
			}
			else
			{
				_progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty"));
			}
		}

		/// <summary>
		/// Level 7 starts here. The particle node gets a "show" sender, which uses the same
		/// MarshalAsync route as the hide senders.
		/// </summary>
		public void progress_7particleProgression_show()
		{
			Log.Info("Sending event progress_7particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
		}

		/// <summary>
		/// Routes "show" to the level-7 particle node. Both branches create a new
		/// ParamEvent&lt;String&gt; on every call.
		/// </summary>
		public void progress_7particleProgression_show_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_7particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
			}
			else
			{
				_progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for the level-7 particle node. If show and hide are called back to back,
		/// their relative order is left to ContextMarshaller.
		/// </summary>
		public void progress_7particleProgression_hide()
		{
			Log.Info("Sending event progress_7particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		/// <summary>
		/// Passing marshal: false after an async show can let this hide reach the state machine
		/// first, because the direct branch does not wait for anything already queued.
		/// </summary>
		public void progress_7particleProgression_hide_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_7particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" on the level-7 anticipation node, the second node of this level, with the
		/// same logging and MarshalAsync hand-off.
		/// </summary>
		public void progress_7progressAnticipation_anim()
		{
			Log.Info("Sending event progress_7progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
		}

		/// <summary>
		/// Because marshal defaults to true, callers that pass no argument always log and go
		/// through Marshal.
		/// </summary>
		public void progress_7progressAnticipation_anim_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_7progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
			}
			else
			{
				_progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for the level-7 anticipation node and returns void.
		/// </summary>
		public void progress_7progressAnticipation_empty()
		{
			Log.Info("Sending event progress_7progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
		}

		/// <summary>
		/// Only the marshal branch logs. The else branch calls the same SendEvent with the same
		/// literal but leaves nothing in Log.
		/// </summary>
		public void progress_7progressAnticipation_empty_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_7progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
			}
			else
			{
				_progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty"));
			}
		}

		/// <summary>
		/// Level 6 follows the same pattern: "show" is queued for _progress_6particleProgression
		/// through MarshalAsync.
		/// </summary>
		public void progress_6particleProgression_show()
		{
			Log.Info("Sending event progress_6particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
		}

		/// <summary>
		/// Level-6 show with a choice of route. Game is the first argument to Marshal here, just as
		/// it is to MarshalAsync in the async form.
		/// </summary>
		public void progress_6particleProgression_show_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_6particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
			}
			else
			{
				_progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for level 6. The Log.Info text names both the node and the event, which is
		/// the only way to tell these near-identical sends apart in the log.
		/// </summary>
		public void progress_6particleProgression_hide()
		{
			Log.Info("Sending event progress_6particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		/// <summary>
		/// Level-6 hide. Passing false sends directly, and passing true logs first and then
		/// marshals.
		/// </summary>
		public void progress_6particleProgression_hide_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_6particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" for the level-6 anticipation node.
		/// </summary>
		public void progress_6progressAnticipation_anim()
		{
			Log.Info("Sending event progress_6progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
		}

		/// <summary>
		/// If _progress_6progressAnticipation is null, the NullReferenceException is thrown in this
		/// method on the direct branch, and inside the lambda on the marshalled branch.
		/// </summary>
		public void progress_6progressAnticipation_anim_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_6progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
			}
			else
			{
				_progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for the level-6 anticipation node.
		/// </summary>
		public void progress_6progressAnticipation_empty()
		{
			Log.Info("Sending event progress_6progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
		}

		/// <summary>
		/// Marshalled-or-direct form of the level-6 empty event.
		/// </summary>
		public void progress_6progressAnticipation_empty_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_6progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
			}
			else
			{
				_progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty"));
			}
		}

		/// <summary>
		/// Level 5: queues "show" for the particle node. The method takes no arguments, so the
		/// event carries nothing beyond its name.
		/// </summary>
		public void progress_5particleProgression_show()
		{
			Log.Info("Sending event progress_5particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
		}

		/// <summary>
		/// Level-5 show. The flag decides between Marshal plus a log entry and a silent direct
		/// send.
		/// </summary>
		public void progress_5particleProgression_show_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_5particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
			}
			else
			{
				_progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for the level-5 particle node.
		/// </summary>
		public void progress_5particleProgression_hide()
		{
			Log.Info("Sending event progress_5particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		/// <summary>
		/// Level-5 hide. The direct branch bypasses Game entirely and uses only the node field.
		/// </summary>
		public void progress_5particleProgression_hide_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_5particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" for the level-5 anticipation node.
		/// </summary>
		public void progress_5progressAnticipation_anim()
		{
			Log.Info("Sending event progress_5progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
		}

		/// <summary>
		/// Level-5 anim. The marshalled branch logs exactly the same text as the async method, so
		/// the log does not show which of the two was used.
		/// </summary>
		public void progress_5progressAnticipation_anim_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_5progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
			}
			else
			{
				_progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for the level-5 anticipation node.
		/// </summary>
		public void progress_5progressAnticipation_empty()
		{
			Log.Info("Sending event progress_5progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
		}

		/// <summary>
		/// Level-5 empty. Callers that pass false take responsibility for calling from a context
		/// where a direct SendEvent is acceptable.
		/// </summary>
		public void progress_5progressAnticipation_empty_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_5progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
			}
			else
			{
				_progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty"));
			}
		}

		/// <summary>
		/// Level 4: queues "show" for the particle node through MarshalAsync.
		/// </summary>
		public void progress_4particleProgression_show()
		{
			Log.Info("Sending event progress_4particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
		}

		/// <summary>
		/// Level-4 show, marshalled when the flag is true and direct when it is false.
		/// </summary>
		public void progress_4particleProgression_show_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_4particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
			}
			else
			{
				_progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for the level-4 particle node.
		/// </summary>
		public void progress_4particleProgression_hide()
		{
			Log.Info("Sending event progress_4particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		/// <summary>
		/// Level-4 hide. As elsewhere, the else branch writes no log entry.
		/// </summary>
		public void progress_4particleProgression_hide_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_4particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" for the level-4 anticipation node.
		/// </summary>
		public void progress_4progressAnticipation_anim()
		{
			Log.Info("Sending event progress_4progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
		}

		/// <summary>
		/// Level-4 anim with the same two-way route.
		/// </summary>
		public void progress_4progressAnticipation_anim_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_4progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
			}
			else
			{
				_progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for the level-4 anticipation node.
		/// </summary>
		public void progress_4progressAnticipation_empty()
		{
			Log.Info("Sending event progress_4progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
		}

		/// <summary>
		/// Level-4 empty. Each branch sends a new ParamEvent&lt;String&gt; carrying "empty".
		/// </summary>
		public void progress_4progressAnticipation_empty_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_4progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
			}
			else
			{
				_progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty"));
			}
		}

		/// <summary>
		/// Level 3: queues "show" for the particle node.
		/// </summary>
		public void progress_3particleProgression_show()
		{
			Log.Info("Sending event progress_3particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
		}

		/// <summary>
		/// Level-3 show. The field is read inside the lambda on the marshalled branch and at call
		/// time on the direct branch.
		/// </summary>
		public void progress_3particleProgression_show_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_3particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
			}
			else
			{
				_progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for the level-3 particle node.
		/// </summary>
		public void progress_3particleProgression_hide()
		{
			Log.Info("Sending event progress_3particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		/// <summary>
		/// Level-3 hide, marshalled or direct as the flag chooses.
		/// </summary>
		public void progress_3particleProgression_hide_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_3particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" for the level-3 anticipation node.
		/// </summary>
		public void progress_3progressAnticipation_anim()
		{
			Log.Info("Sending event progress_3progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
		}

		/// <summary>
		/// Level-3 anim. The default marshal = true keeps argument-less calls on the logged Marshal
		/// path.
		/// </summary>
		public void progress_3progressAnticipation_anim_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_3progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
			}
			else
			{
				_progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for the level-3 anticipation node.
		/// </summary>
		public void progress_3progressAnticipation_empty()
		{
			Log.Info("Sending event progress_3progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
		}

		/// <summary>
		/// Level-3 empty with the same flag-driven branch.
		/// </summary>
		public void progress_3progressAnticipation_empty_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_3progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
			}
			else
			{
				_progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty"));
			}
		}

		/// <summary>
		/// Level 2: queues "show" for the particle node.
		/// </summary>
		public void progress_2particleProgression_show()
		{
			Log.Info("Sending event progress_2particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
		}

		/// <summary>
		/// Level-2 show. Passing false sends at once on the calling thread.
		/// </summary>
		public void progress_2particleProgression_show_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_2particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
			}
			else
			{
				_progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for the level-2 particle node.
		/// </summary>
		public void progress_2particleProgression_hide()
		{
			Log.Info("Sending event progress_2particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		/// <summary>
		/// Level-2 hide. The log entry is written only when marshal is true.
		/// </summary>
		public void progress_2particleProgression_hide_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_2particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" for the level-2 anticipation node.
		/// </summary>
		public void progress_2progressAnticipation_anim()
		{
			Log.Info("Sending event progress_2progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
		}

		/// <summary>
		/// Level-2 anim, marshalled or direct.
		/// </summary>
		public void progress_2progressAnticipation_anim_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_2progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
			}
			else
			{
				_progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for the level-2 anticipation node.
		/// </summary>
		public void progress_2progressAnticipation_empty()
		{
			Log.Info("Sending event progress_2progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
		}

		/// <summary>
		/// Level-2 empty. A null node field fails here on the direct branch and inside Marshal's
		/// lambda otherwise.
		/// </summary>
		public void progress_2progressAnticipation_empty_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_2progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
			}
			else
			{
				_progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty"));
			}
		}

		/// <summary>
		/// Level 1: queues "show" for the particle node through MarshalAsync.
		/// </summary>
		public void progress_1particleProgression_show()
		{
			Log.Info("Sending event progress_1particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
		}

		/// <summary>
		/// Level-1 show, with the same choice between Marshal and a direct send.
		/// </summary>
		public void progress_1particleProgression_show_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_1particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
			}
			else
			{
				_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for the level-1 particle node.
		/// </summary>
		public void progress_1particleProgression_hide()
		{
			Log.Info("Sending event progress_1particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		/// <summary>
		/// Level-1 hide. The direct branch writes no log entry.
		/// </summary>
		public void progress_1particleProgression_hide_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_1particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" for the level-1 anticipation node.
		/// </summary>
		public void progress_1progressAnticipation_anim()
		{
			Log.Info("Sending event progress_1progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
		}

		/// <summary>
		/// Level-1 anim, routed according to the marshal flag.
		/// </summary>
		public void progress_1progressAnticipation_anim_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_1progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
			}
			else
			{
				_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for the level-1 anticipation node.
		/// </summary>
		public void progress_1progressAnticipation_empty()
		{
			Log.Info("Sending event progress_1progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
		}

		/// <summary>
		/// Level-1 empty, marshalled or direct.
		/// </summary>
		public void progress_1progressAnticipation_empty_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_1progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
			}
			else
			{
				_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty"));
			}
		}

		/// <summary>
		/// Level 0, the lowest level here: queues "show" for its particle node.
		/// </summary>
		public void progress_0particleProgression_show()
		{
			Log.Info("Sending event progress_0particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
		}

		/// <summary>
		/// Level-0 show. Passing true logs and calls Marshal; passing false calls SendEvent in
		/// place.
		/// </summary>
		public void progress_0particleProgression_show_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_0particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
			}
			else
			{
				_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for the level-0 particle node.
		/// </summary>
		public void progress_0particleProgression_hide()
		{
			Log.Info("Sending event progress_0particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		/// <summary>
		/// Level-0 hide with the same flag-driven route.
		/// </summary>
		public void progress_0particleProgression_hide_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_0particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" for the level-0 anticipation node.
		/// </summary>
		public void progress_0progressAnticipation_anim()
		{
			Log.Info("Sending event progress_0progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
		}

		/// <summary>
		/// Level-0 anim. The direct branch leaves no log entry.
		/// </summary>
		public void progress_0progressAnticipation_anim_Sync(Boolean marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_0progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
			}
			else
			{
				_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for the level-0 anticipation node, which is the last send defined in this
		/// part of the class.
		/// </summary>
		public void progress_0progressAnticipation_empty()
		{
			Log.Info("Sending event progress_0progressAnticipation empty");
			// As in the other async senders, the lambda reads _progress_0progressAnticipation when
			// it runs, and the method returns void without waiting for it.
			ContextMarshaller.MarshalAsync(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
		}

	}
}
