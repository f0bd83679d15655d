/*
 * Sends named string events to the state machines of per-step progression nodes held by this view,
 * for steps two through ten. Each step has a particle node that takes show and hide events and an
 * anticipation node that takes anim and empty events. Most events come in two forms. A
 * fire-and-forget form logs the event and queues the send through ContextMarshaller.MarshalAsync
 * against Game. A _Sync form uses its marshal flag to choose between logging plus
 * ContextMarshaller.Marshal and a direct, unlogged SendEvent on the caller's thread. The methods
 * share no state beyond the node fields and Game, and nothing here enforces an order between
 * events.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Utils;
using ReelEngine;

using MetroLog;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public partial class HalloweenHlMapmap_0ViewBase : Node
	{
		/// <summary>
		/// The marshal flag defaults to true, so a bare call logs the event and routes the send
		/// through ContextMarshaller.Marshal with Game as the context. Passing false skips both the
		/// log line and the marshaller.
		/// </summary>
		public void progress_2particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// The log entry is written before the marshalled send. It therefore records that
				// the event was requested, even if the lambda runs later or throws.
				Log.Info("Sending event progress_2particleProgression show");
				// The lambda reads _progress_2particleProgression when it runs, not when this
				// method is called, because it captures this and not the field's value. If the
				// field is reassigned in between, the newer node receives the event.
				ContextMarshaller.Marshal(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				// Runs on the calling thread with no marshalling and no log line. A null node
				// field throws NullReferenceException straight to the caller here, instead of
				// inside a marshalled lambda.
				_progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
    
		/// <summary>
		/// Fire-and-forget form of hide: it has no marshal flag and always goes through
		/// MarshalAsync. It returns void, so the caller gets no result from the send itself.
		/// </summary>
		public void progress_2particleProgression_hide()
		{
			Log.Info("Sending event progress_2particleProgression hide");
			// A fresh ParamEvent<string> is built inside the lambda, so each queued call creates
			// its own event object only when the marshaller runs it.
			ContextMarshaller.MarshalAsync(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Sends the same "hide" payload as the method above. The only differences are the
		/// ContextMarshaller entry point used and the option to bypass it.
		/// </summary>
		public void progress_2particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_2particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// Mixing this direct path with the MarshalAsync forms sends events by different
				// routes. The order in which they reach the state machine is then set by
				// ContextMarshaller, not by the order of calls here.
				_progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
    
		/// <summary>
		/// Targets the anticipation node of step two rather than its particle node. Both nodes are
		/// driven the same way, only with different event strings.
		/// </summary>
		public void progress_2progressAnticipation_anim()
		{
			Log.Info("Sending event progress_2progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		/// <summary>
		/// Same three-way shape as the other _Sync methods. With marshal true, the log line and the
		/// Marshal call both happen. With marshal false, only the direct SendEvent happens.
		/// </summary>
		public void progress_2progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_2progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				// Because this branch writes no log line, the log cannot account for anim events
				// sent with marshal set to false.
				_progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
    
		/// <summary>
		/// The payload is the literal string "empty". In this file the literal strings are the only
		/// thing that tells one event from another on the same node, so every step must spell them
		/// the same way.
		/// </summary>
		public void progress_2progressAnticipation_empty()
		{
			Log.Info("Sending event progress_2progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// When marshal is true, the log text and the marshalled lambda name the same node and
		/// event. Keep them matched when editing, or the log will describe a different send than
		/// the one performed.
		/// </summary>
		public void progress_2progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_2progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
    
		/// <summary>
		/// Step three repeats the step-two pattern with its own fields. The step number in the
		/// method name, the log text and the field name must all agree, or one step would be logged
		/// while another is driven.
		/// </summary>
		public void progress_3particleProgression_show()
		{
			Log.Info("Sending event progress_3particleProgression show");
			// Game is passed as the marshalling context for every send in this file. Only the node
			// field and the event string vary between methods.
			ContextMarshaller.MarshalAsync(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// Defaulting marshal to true means callers that omit the argument always get the logged,
		/// marshalled path.
		/// </summary>
		public void progress_3particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_3particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				// Direct send for step three. A null _progress_3particleProgression fails here on
				// the caller's thread, not inside the marshaller.
				_progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
    
		/// <summary>
		/// Fire-and-forget hide for step three. Calling it twice queues two separate lambdas, each
		/// sending its own "hide" event.
		/// </summary>
		public void progress_3particleProgression_hide()
		{
			Log.Info("Sending event progress_3particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// The _Sync hide for step three. It differs from the fire-and-forget form only by the
		/// Marshal entry point and the bypass flag.
		/// </summary>
		public void progress_3particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_3particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
    
		/// <summary>
		/// Anticipation anim for step three, queued through MarshalAsync like the other no-argument
		/// methods.
		/// </summary>
		public void progress_3progressAnticipation_anim()
		{
			Log.Info("Sending event progress_3progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		/// <summary>
		/// The flag decides the route per call, so the same caller can use both the marshalled and
		/// the direct route for this node.
		/// </summary>
		public void progress_3progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_3progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
    
		/// <summary>
		/// Sends "empty" to step three's anticipation node. The field is read only when the queued
		/// lambda executes.
		/// </summary>
		public void progress_3progressAnticipation_empty()
		{
			Log.Info("Sending event progress_3progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void progress_3progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_3progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
    
		/// <summary>
		/// Step four follows the same pattern. Its particle node receives show and hide through
		/// both the queued and the _Sync forms.
		/// </summary>
		public void progress_4particleProgression_show()
		{
			Log.Info("Sending event progress_4particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_4particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// The log line comes first, then the synchronous marshal of the send, both inside
				// the marshal branch.
				Log.Info("Sending event progress_4particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
    
		public void progress_4particleProgression_hide()
		{
			Log.Info("Sending event progress_4particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal false, this sends "hide" straight to step four's state machine and writes
		/// nothing to the log.
		/// </summary>
		public void progress_4particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_4particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
    
		/// <summary>
		/// Anticipation anim for step four. The lambda captures this, so the node used is whatever
		/// _progress_4progressAnticipation holds at execution time.
		/// </summary>
		public void progress_4progressAnticipation_anim()
		{
			Log.Info("Sending event progress_4progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_4progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_4progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
    
		public void progress_4progressAnticipation_empty()
		{
			Log.Info("Sending event progress_4progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// The _Sync empty for step four. A false flag gives a direct, unlogged send; the default
		/// gives a logged, marshalled one.
		/// </summary>
		public void progress_4progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_4progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
    
		/// <summary>
		/// Step five particle show. Like every fire-and-forget method here, it takes no arguments
		/// and returns nothing.
		/// </summary>
		public void progress_5particleProgression_show()
		{
			Log.Info("Sending event progress_5particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_5particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_5particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
    
		/// <summary>
		/// Queued hide for step five. A fresh event object is created when the lambda runs, not
		/// when this method is called.
		/// </summary>
		public void progress_5particleProgression_hide()
		{
			Log.Info("Sending event progress_5particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void progress_5particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_5particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
    
		/// <summary>
		/// Step five anticipation anim, routed through MarshalAsync with Game as the context.
		/// </summary>
		public void progress_5progressAnticipation_anim()
		{
			Log.Info("Sending event progress_5progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_5progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_5progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
    
		public void progress_5progressAnticipation_empty()
		{
			Log.Info("Sending event progress_5progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// Step five empty with a selectable route. Only the marshal-true branch is logged.
		/// </summary>
		public void progress_5progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_5progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
    
		/// <summary>
		/// Step six particle show, queued the same way as the earlier steps.
		/// </summary>
		public void progress_6particleProgression_show()
		{
			Log.Info("Sending event progress_6particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_6particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_6particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
    
		public void progress_6particleProgression_hide()
		{
			Log.Info("Sending event progress_6particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Step six hide with a selectable route. A null node throws to the caller only in the
		/// marshal-false branch.
		/// </summary>
		public void progress_6particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_6particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
    
		/// <summary>
		/// Step six anticipation anim. Its log text carries the step number, which lets you tell
		/// steps apart in the log.
		/// </summary>
		public void progress_6progressAnticipation_anim()
		{
			Log.Info("Sending event progress_6progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_6progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_6progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
    
		public void progress_6progressAnticipation_empty()
		{
			Log.Info("Sending event progress_6progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// Step six empty. The marshalled and direct branches send identical payloads.
		/// </summary>
		public void progress_6progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_6progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
    
		/// <summary>
		/// Step seven particle show. Its structure is unchanged from the other steps; only the
		/// field and the log text differ.
		/// </summary>
		public void progress_7particleProgression_show()
		{
			Log.Info("Sending event progress_7particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_7particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_7particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
    
		public void progress_7particleProgression_hide()
		{
			Log.Info("Sending event progress_7particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Step seven hide. Passing false bypasses ContextMarshaller and the log together.
		/// </summary>
		public void progress_7particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_7particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
    
		/// <summary>
		/// Step seven anticipation anim, queued through MarshalAsync.
		/// </summary>
		public void progress_7progressAnticipation_anim()
		{
			Log.Info("Sending event progress_7progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_7progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_7progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
    
		public void progress_7progressAnticipation_empty()
		{
			Log.Info("Sending event progress_7progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// Step seven empty. With the default flag it logs and marshals synchronously against Game.
		/// </summary>
		public void progress_7progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_7progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
    
		/// <summary>
		/// Step eight particle show. Its field is read when the queued lambda runs.
		/// </summary>
		public void progress_8particleProgression_show()
		{
			Log.Info("Sending event progress_8particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_8particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_8particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
    
		public void progress_8particleProgression_hide()
		{
			Log.Info("Sending event progress_8particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Step eight hide with the marshal flag. The direct branch sends on the caller's thread.
		/// </summary>
		public void progress_8particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_8particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
    
		/// <summary>
		/// Step eight anticipation anim, fire-and-forget.
		/// </summary>
		public void progress_8progressAnticipation_anim()
		{
			Log.Info("Sending event progress_8progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_8progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_8progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
    
		public void progress_8progressAnticipation_empty()
		{
			Log.Info("Sending event progress_8progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// Step eight empty. Only the marshalled branch writes a log entry.
		/// </summary>
		public void progress_8progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_8progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
    
		/// <summary>
		/// Step nine particle show, queued against Game.
		/// </summary>
		public void progress_9particleProgression_show()
		{
			Log.Info("Sending event progress_9particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_9particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_9particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
    
		public void progress_9particleProgression_hide()
		{
			Log.Info("Sending event progress_9particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Step nine hide. The marshal-true and marshal-false branches differ only in routing and
		/// logging.
		/// </summary>
		public void progress_9particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_9particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
    
		/// <summary>
		/// Step nine anticipation anim. Each call queues a separate lambda with its own event.
		/// </summary>
		public void progress_9progressAnticipation_anim()
		{
			Log.Info("Sending event progress_9progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_9progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_9progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
    
		public void progress_9progressAnticipation_empty()
		{
			Log.Info("Sending event progress_9progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// Step nine empty with a selectable route. A null field fails directly only when marshal
		/// is false.
		/// </summary>
		public void progress_9progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_9progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
    
		/// <summary>
		/// Step ten particle show, the highest step number handled here. It is queued like the
		/// others.
		/// </summary>
		public void progress_10particleProgression_show()
		{
			Log.Info("Sending event progress_10particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_10particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_10particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
    
		public void progress_10particleProgression_hide()
		{
			Log.Info("Sending event progress_10particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Step ten hide. The default flag gives the logged, synchronously marshalled path.
		/// </summary>
		public void progress_10particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_10particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
    
		/// <summary>
		/// Step ten anticipation anim. It takes the same fire-and-forget route as the other anim
		/// methods, with Game as the marshalling context and the field read when the lambda
		/// executes.
		/// </summary>
		public void progress_10progressAnticipation_anim()
		{
			Log.Info("Sending event progress_10progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
	}
}
