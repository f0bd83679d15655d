#pragma warning disable
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Text;
using Solrivex.Common;
using Solrivex.Features;
using Solrivex.Machines;
using Solrivex.Shared;
using Autofac;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public partial class HalloweenHlMapmap_1ViewBase : Node
	{
		/// <summary>
		/// The method discards whatever MarshalAsync returns, so the caller gets no handle to wait
		/// on and no way to catch a failure of the send from here.
		/// </summary>
		public void progress_8particleProgression_hide()
        {
			// The log line is written on the calling thread before the send is handed over, so it
			// appears even if the handed-over send later fails.
			Log.Info("Sending event progress_8particleProgression hide");
			// Game is evaluated now as the first argument, but the lambda captures this rather
			// than the element, so _progress_8particleProgression is read only when the lambda
			// runs; reassigning the field in between changes which state machine gets the event.
			// Each run builds a new ParamEvent<string>.
			ContextMarshaller.MarshalAsync(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Same hide event as above, but the caller picks the route: marshal defaults to true, so a
		/// bare call goes through ContextMarshaller.Marshal, while false skips ContextMarshaller
		/// and calls SendEvent on whatever thread called this method.
		/// </summary>
		public void progress_8particleProgression_hide_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_8particleProgression hide");
				// Marshal instead of MarshalAsync is the only difference from
				// progress_8particleProgression_hide; the log text is identical, so the log alone
				// does not tell which of the two methods sent the event.
				ContextMarshaller.Marshal(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
					// The direct branch writes no log line, so a send made with marshal false
					// leaves no trace from this method, and any exception from SendEvent, or a
					// null field, surfaces straight in the caller.
					_progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// The event name is a plain string literal with no shared constant, so renaming it means
		/// editing both methods of this pair and the log text, which repeats the name separately.
		/// </summary>
		public void progress_8progressAnticipation_anim()
        {
			Log.Info("Sending event progress_8progressAnticipation anim");
			// The anticipation field is read inside the lambda, so it only has to be assigned by
			// the time the marshalled call runs, not when this method is called.
			ContextMarshaller.MarshalAsync(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		/// <summary>
		/// Passing false is the only route that keeps this send on the current thread and out of
		/// the log; the default true goes through Marshal and logs.
		/// </summary>
		public void progress_8progressAnticipation_anim_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_8progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
					_progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// "empty" is the second event name for the anticipation elements, alongside "anim", while
		/// the particle elements here receive "show" and "hide", so the two element kinds are
		/// driven with separate event vocabularies.
		/// </summary>
		public void progress_8progressAnticipation_empty()
        {
			Log.Info("Sending event progress_8progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// Both branches send the same event and differ only in routing and logging, so a change to
		/// the event itself must be made in the lambda and in the direct call alike.
		/// </summary>
		public void progress_8progressAnticipation_empty_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_8progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			} else {
					_progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// From stage 7 down to 0 each block repeats in the same order: show and hide for the
		/// particle element, then anim and empty for the anticipation element.
		/// </summary>
		public void progress_7particleProgression_show()
        {
			Log.Info("Sending event progress_7particleProgression show");
			// Example: progress_7particleProgression_show() logs "Sending event
			// progress_7particleProgression show", then hands MarshalAsync a lambda that runs
			// SendEvent(new ParamEvent<string>("show")) on _progress_7particleProgression.
			ContextMarshaller.MarshalAsync(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// Calling progress_7particleProgression_show_Sync(false) skips both the log and
		/// ContextMarshaller, so SendEvent has already been called by the time this method returns.
		/// </summary>
		public void progress_7particleProgression_show_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_7particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
					_progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// Nothing here checks whether a show was sent first, so the sequencing of show and hide is
		/// left to the caller and to the state machine.
		/// </summary>
		public void progress_7particleProgression_hide()
        {
			Log.Info("Sending event progress_7particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Calling progress_7particleProgression_hide_Sync() with no argument takes the marshalled,
		/// logged path because marshal is true by default.
		/// </summary>
		public void progress_7particleProgression_hide_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_7particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
					_progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// The stage number appears three times in each method (the method name, the log text and
		/// the field), and all three must agree when a block is copied for another stage.
		/// </summary>
		public void progress_7progressAnticipation_anim()
        {
			Log.Info("Sending event progress_7progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_7progressAnticipation_anim_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_7progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
					_progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// The field name carries the stage, so a wrong digit in it would send this "empty" event
		/// to another stage's anticipation element without any error.
		/// </summary>
		public void progress_7progressAnticipation_empty()
        {
			Log.Info("Sending event progress_7progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void progress_7progressAnticipation_empty_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_7progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			} else {
					_progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// The stage methods are independent: showing stage 6 sends one event to one element and
		/// does not hide stage 7 or any other stage unless the caller sends those events too.
		/// </summary>
		public void progress_6particleProgression_show()
        {
			Log.Info("Sending event progress_6particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_6particleProgression_show_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_6particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
					_progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// Each call builds its own ParamEvent&lt;string&gt;, so two hides in a row are two
		/// separate events; nothing here collapses duplicates.
		/// </summary>
		public void progress_6particleProgression_hide()
        {
			Log.Info("Sending event progress_6particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// The marshal flag is read once at entry; there is no fallback from one branch to the
		/// other if the chosen send throws.
		/// </summary>
		public void progress_6particleProgression_hide_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_6particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
					_progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Stage 6 anim goes out through MarshalAsync with Game as the context, the same context
		/// every method in this file uses.
		/// </summary>
		public void progress_6progressAnticipation_anim()
        {
			Log.Info("Sending event progress_6progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_6progressAnticipation_anim_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_6progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
					_progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// Stage 6 empty; the caller decides when an anticipation element is emptied, since no
		/// particle method sends it implicitly.
		/// </summary>
		public void progress_6progressAnticipation_empty()
        {
			Log.Info("Sending event progress_6progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void progress_6progressAnticipation_empty_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_6progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			} else {
					_progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// A show followed by a hide on this element reaches MarshalAsync in that order; whether
		/// the state machine receives them in that order is up to ContextMarshaller, not this code.
		/// </summary>
		public void progress_5particleProgression_show()
        {
			Log.Info("Sending event progress_5particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_5particleProgression_show_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_5particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
					_progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void progress_5particleProgression_hide()
        {
			Log.Info("Sending event progress_5particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// This method does no thread or context check before the direct SendEvent, so marshal
		/// false is only appropriate when the caller may touch _progress_5particleProgression
		/// directly.
		/// </summary>
		public void progress_5particleProgression_hide_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_5particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
					_progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Stage 5 anim; the method has no parameters, so the event carries only its string
		/// payload, with no stage number or timing.
		/// </summary>
		public void progress_5progressAnticipation_anim()
        {
			Log.Info("Sending event progress_5progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_5progressAnticipation_anim_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_5progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
					_progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// Stage 5 empty, routed through MarshalAsync exactly like the stage 6 and 7 empty sends
		/// but addressed to _progress_5progressAnticipation.
		/// </summary>
		public void progress_5progressAnticipation_empty()
        {
			Log.Info("Sending event progress_5progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void progress_5progressAnticipation_empty_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_5progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			} else {
					_progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// The log message is a fixed literal, not built from the event, so it stays accurate only
		/// while the literal and the sent string are edited together.
		/// </summary>
		public void progress_4particleProgression_show()
        {
			Log.Info("Sending event progress_4particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_4particleProgression_show_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_4particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
					_progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void progress_4particleProgression_hide()
        {
			Log.Info("Sending event progress_4particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Default marshal true logs and marshals; false sends "hide" to
		/// _progress_4particleProgression at once with no log.
		/// </summary>
		public void progress_4particleProgression_hide_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_4particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
					_progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Stage 4 anim; as with the other stages, the anticipation and particle elements are
		/// addressed separately, so an anim here does not change the stage 4 particle element.
		/// </summary>
		public void progress_4progressAnticipation_anim()
        {
			Log.Info("Sending event progress_4progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_4progressAnticipation_anim_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_4progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
					_progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// Stage 4 empty through MarshalAsync; the lambda's field read happens later, when
		/// ContextMarshaller runs it.
		/// </summary>
		public void progress_4progressAnticipation_empty()
        {
			Log.Info("Sending event progress_4progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void progress_4progressAnticipation_empty_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_4progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			} else {
					_progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// No method here stores which stage was last shown, hidden or animated; any notion of a
		/// current stage has to be kept by the caller.
		/// </summary>
		public void progress_3particleProgression_show()
        {
			Log.Info("Sending event progress_3particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_3particleProgression_show_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_3particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
					_progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void progress_3particleProgression_hide()
        {
			Log.Info("Sending event progress_3particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Same branch structure as every other _Sync method here: log plus Marshal when marshal is
		/// true, a bare SendEvent when it is false.
		/// </summary>
		public void progress_3particleProgression_hide_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_3particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
					_progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Stage 3 anim; the call to MarshalAsync is the last statement, so the method returns
		/// without waiting on anything it can observe.
		/// </summary>
		public void progress_3progressAnticipation_anim()
        {
			Log.Info("Sending event progress_3progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_3progressAnticipation_anim_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_3progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
					_progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// Stage 3 empty; a null _progress_3progressAnticipation would only throw once the
		/// marshalled lambda runs, not inside this method.
		/// </summary>
		public void progress_3progressAnticipation_empty()
        {
			Log.Info("Sending event progress_3progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void progress_3progressAnticipation_empty_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_3progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			} else {
					_progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// Stage 2 differs from stage 3 only in the field and the literals, which is why a wrong
		/// stage digit in any of them is easy to miss when reading.
		/// </summary>
		public void progress_2particleProgression_show()
        {
			Log.Info("Sending event progress_2particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_2particleProgression_show_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_2particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
					_progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void progress_2particleProgression_hide()
        {
			Log.Info("Sending event progress_2particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal false the null check is effectively the caller's job, since the field is
		/// dereferenced immediately on the calling thread.
		/// </summary>
		public void progress_2particleProgression_hide_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_2particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
					_progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Stage 2 anim, built with a fresh ParamEvent&lt;string&gt; inside the lambda, so no event
		/// object is shared between calls.
		/// </summary>
		public void progress_2progressAnticipation_anim()
        {
			Log.Info("Sending event progress_2progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_2progressAnticipation_anim_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_2progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
					_progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		public void progress_2progressAnticipation_empty()
        {
			Log.Info("Sending event progress_2progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// With the default marshal true the send and its log go through Marshal; with false the
		/// "empty" event is sent immediately with no log.
		/// </summary>
		public void progress_2progressAnticipation_empty_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_2progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			} else {
					_progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// Stage 1 show, handed to MarshalAsync after logging, following the same pattern as the
		/// higher stages.
		/// </summary>
		public void progress_1particleProgression_show()
        {
			Log.Info("Sending event progress_1particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_1particleProgression_show_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_1particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
					_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void progress_1particleProgression_hide()
        {
			Log.Info("Sending event progress_1particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// A hide sent with marshal false reaches SendEvent before this method returns, while the
		/// default path leaves the timing to ContextMarshaller.Marshal.
		/// </summary>
		public void progress_1particleProgression_hide_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_1particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
					_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Stage 1 anim; the string "anim" is shared with every other anticipation element, so the
		/// field alone decides which element reacts.
		/// </summary>
		public void progress_1progressAnticipation_anim()
        {
			Log.Info("Sending event progress_1progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_1progressAnticipation_anim_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_1progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
					_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// Stage 1 empty through MarshalAsync; its log text names the element and event exactly as
		/// the _Sync variant does.
		/// </summary>
		public void progress_1progressAnticipation_empty()
        {
			Log.Info("Sending event progress_1progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void progress_1progressAnticipation_empty_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_1progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			} else {
					_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// Stage 0 particle show, the lowest stage handled here; its show and hide follow the same
		/// pairing as stages 7 to 1.
		/// </summary>
		public void progress_0particleProgression_show()
        {
			Log.Info("Sending event progress_0particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_0particleProgression_show_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_0particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
					_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void progress_0particleProgression_hide()
        {
			Log.Info("Sending event progress_0particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Marshalled and direct routes both target _progress_0particleProgression with "hide";
		/// only the logging and the thread the send runs on differ.
		/// </summary>
		public void progress_0particleProgression_hide_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_0particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
					_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Stage 0 anim; like every other send here it returns nothing, so a caller cannot learn
		/// from the method whether the state machine accepted the event.
		/// </summary>
		public void progress_0progressAnticipation_anim()
        {
			Log.Info("Sending event progress_0progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_0progressAnticipation_anim_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event progress_0progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
					_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// Stage 0 empty, the last event of the descending stage sequence, routed through
		/// MarshalAsync like the other methods without the _Sync suffix.
		/// </summary>
		public void progress_0progressAnticipation_empty()
        {
			Log.Info("Sending event progress_0progressAnticipation empty");
			// As with every lambda in this file, the field is read when MarshalAsync runs it, so
			// it must be assigned by then or the send throws inside the marshalled call.
			ContextMarshaller.MarshalAsync(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
    }
}
