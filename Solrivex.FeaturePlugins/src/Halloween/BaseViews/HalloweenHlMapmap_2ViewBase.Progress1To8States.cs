/*
 * Each public method sends one fixed string event ("show", "hide", "anim" or "empty") as a
 * ParamEvent<string> to the StateMachine of one _progress_ field, for step numbers 8 down to 0.
 * Each step has two field families, particleProgression and progressAnticipation. Plain methods
 * log the request and pass a lambda, together with Game, to ContextMarshaller.MarshalAsync. The
 * _Sync variants take a marshal flag that defaults to true: they either log and pass the same
 * lambda to ContextMarshaller.Marshal, or send straight from the calling thread without logging.
 * The methods keep no state of their own; they only read Game and the _progress_ fields.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public partial class HalloweenHlMapmap_2ViewBase : Node 
    {
		/// <summary>
		/// Sends "hide" to step 8's particle progression state machine through MarshalAsync. The
		/// lambda captures this, not the field's value, so _progress_8particleProgression is read
		/// only when the lambda runs; if the field is reassigned before then, the new object
		/// receives the event.
		/// </summary>
		public void progress_8particleProgression_hide()
		{
			// The log line is written on the calling thread before the lambda is handed over, so
			// it records that the event was requested, not that the state machine has handled it.
			Log.Info("Sending event progress_8particleProgression hide");
			// The ParamEvent<string> is constructed inside the lambda, so each run builds a fresh
			// event instance and no event object is shared between calls.
			ContextMarshaller.MarshalAsync(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		/// <summary>
		/// Counterpart of the method above that uses ContextMarshaller.Marshal rather than
		/// MarshalAsync. Example: progress_8particleProgression_hide_Sync() takes the default true,
		/// logs "Sending event progress_8particleProgression hide" and calls Marshal.
		/// progress_8particleProgression_hide_Sync(false) goes to the else branch and sends "hide"
		/// with no log entry.
		/// </summary>
		public void progress_8particleProgression_hide_Sync(bool marshal = true)
		{
			// The flag is the method's only branch. Both paths send the same "hide" string to the
			// same state machine; they differ only in how the send is dispatched and whether it is
			// logged.
			if(marshal)
			{
				Log.Info("Sending event progress_8particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// Unmarshalled path: the field is read and the event is sent at once on the
				// caller's thread, with no log line, so a list of sent events rebuilt from the log
				// leaves out calls made this way.
				_progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Sends "anim" to step 8's anticipation state machine, the second field family for each
		/// step. The method returns once MarshalAsync has been handed the lambda and does not wait
		/// on the send itself.
		/// </summary>
		public void progress_8progressAnticipation_anim()
		{
			Log.Info("Sending event progress_8progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		/// <summary>
		/// With marshal true this logs and goes through Marshal. With false it calls SendEvent
		/// directly, so any exception thrown by the state machine then surfaces in this caller's
		/// stack.
		/// </summary>
		public void progress_8progressAnticipation_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_8progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		
		/// <summary>
		/// Sends "empty" to step 8's anticipation state machine. The event name is a string
		/// literal, so a typo here is not caught at compile time and simply sends a different event
		/// name.
		/// </summary>
		public void progress_8progressAnticipation_empty()
		{
			Log.Info("Sending event progress_8progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		/// <summary>
		/// Same shape as the other _Sync methods. The log message in the marshalled branch spells
		/// out the target field and event, which is the only place the string "empty" appears
		/// besides the event itself.
		/// </summary>
		public void progress_8progressAnticipation_empty_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Sends "show" to step 7's particle progression. Calling this and then the matching hide
		/// method issues two separate MarshalAsync calls; nothing here waits for the first before
		/// issuing the second.
		/// </summary>
		public void progress_7particleProgression_show()
		{
			Log.Info("Sending event progress_7particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		/// <summary>
		/// Example: progress_7particleProgression_show_Sync(true) logs "Sending event
		/// progress_7particleProgression show" and runs the send through Marshal. Passing false
		/// sends "show" directly and writes nothing to the log.
		/// </summary>
		public void progress_7particleProgression_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_7particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		/// <summary>
		/// Mirror of the show method above for the same field. Only the event string differs, so
		/// which state the machine moves to depends solely on "hide" versus "show".
		/// </summary>
		public void progress_7particleProgression_hide()
		{
			Log.Info("Sending event progress_7particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void progress_7particleProgression_hide_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Sends "anim" to step 7's anticipation state machine. It uses the same Game context
		/// argument as every marshalled call in this class, so all of them go through one dispatch
		/// target.
		/// </summary>
		public void progress_7progressAnticipation_anim()
		{
			Log.Info("Sending event progress_7progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		public void progress_7progressAnticipation_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_7progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		
		/// <summary>
		/// Sends "empty" to step 7's anticipation state machine. Like every plain method here it
		/// has no parameters and no return value, so callers cannot observe when or whether the
		/// event was delivered.
		/// </summary>
		public void progress_7progressAnticipation_empty()
		{
			Log.Info("Sending event progress_7progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		public void progress_7progressAnticipation_empty_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 6 particle progression "show". Because the target field is resolved when the lambda
		/// runs, a null field at that moment fails inside the marshalled work rather than in this
		/// method.
		/// </summary>
		public void progress_6particleProgression_show()
		{
			Log.Info("Sending event progress_6particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void progress_6particleProgression_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_6particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		/// <summary>
		/// Step 6 particle progression "hide". The log call runs first, so the message appears even
		/// if the marshalled send later fails.
		/// </summary>
		public void progress_6particleProgression_hide()
		{
			Log.Info("Sending event progress_6particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void progress_6particleProgression_hide_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 6 anticipation "anim". Each plain method has a matching _Sync version that takes
		/// the same path when marshal is true, apart from calling Marshal instead of MarshalAsync.
		/// </summary>
		public void progress_6progressAnticipation_anim()
		{
			Log.Info("Sending event progress_6progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		public void progress_6progressAnticipation_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_6progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		
		/// <summary>
		/// Step 6 anticipation "empty". Each step's group follows the same order of events:
		/// particle show, particle hide, anticipation anim, anticipation empty.
		/// </summary>
		public void progress_6progressAnticipation_empty()
		{
			Log.Info("Sending event progress_6progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		public void progress_6progressAnticipation_empty_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 5 particle progression "show". The number in the method name matches the number in
		/// the field it targets, for example _progress_5particleProgression here.
		/// </summary>
		public void progress_5particleProgression_show()
		{
			Log.Info("Sending event progress_5particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void progress_5particleProgression_show_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 5 particle progression "hide", dispatched through MarshalAsync with Game like the
		/// other plain methods.
		/// </summary>
		public void progress_5particleProgression_hide()
		{
			Log.Info("Sending event progress_5particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void progress_5particleProgression_hide_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 5 anticipation "anim". Sending it repeatedly builds a new ParamEvent each time;
		/// this code does nothing to merge or deduplicate repeated sends.
		/// </summary>
		public void progress_5progressAnticipation_anim()
		{
			Log.Info("Sending event progress_5progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		public void progress_5progressAnticipation_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_5progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		
		/// <summary>
		/// Step 5 anticipation "empty".
		/// </summary>
		public void progress_5progressAnticipation_empty()
		{
			Log.Info("Sending event progress_5progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		public void progress_5progressAnticipation_empty_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 4 particle progression "show". To change how every step's events are dispatched,
		/// each of these near-identical bodies has to be edited, since they share no helper.
		/// </summary>
		public void progress_4particleProgression_show()
		{
			Log.Info("Sending event progress_4particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void progress_4particleProgression_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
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
		/// With marshal false the log line is skipped as well as the marshaller, so only the
		/// marshalled branch leaves a trace of step 4's "hide".
		/// </summary>
		public void progress_4particleProgression_hide_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 4 anticipation "anim".
		/// </summary>
		public void progress_4progressAnticipation_anim()
		{
			Log.Info("Sending event progress_4progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		public void progress_4progressAnticipation_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_4progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		
		/// <summary>
		/// Step 4 anticipation "empty".
		/// </summary>
		public void progress_4progressAnticipation_empty()
		{
			Log.Info("Sending event progress_4progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		public void progress_4progressAnticipation_empty_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 3 particle progression "show".
		/// </summary>
		public void progress_3particleProgression_show()
		{
			Log.Info("Sending event progress_3particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void progress_3particleProgression_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_3particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		public void progress_3particleProgression_hide()
		{
			Log.Info("Sending event progress_3particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void progress_3particleProgression_hide_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 3 anticipation "anim". The field that receives the event is fixed by the method
		/// name; nothing chooses the step at run time.
		/// </summary>
		public void progress_3progressAnticipation_anim()
		{
			Log.Info("Sending event progress_3progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		public void progress_3progressAnticipation_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_3progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		
		public void progress_3progressAnticipation_empty()
		{
			Log.Info("Sending event progress_3progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		public void progress_3progressAnticipation_empty_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 2 particle progression "show".
		/// </summary>
		public void progress_2particleProgression_show()
		{
			Log.Info("Sending event progress_2particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void progress_2particleProgression_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_2particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		public void progress_2particleProgression_hide()
		{
			Log.Info("Sending event progress_2particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void progress_2particleProgression_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_2particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Step 2 anticipation "anim".
		/// </summary>
		public void progress_2progressAnticipation_anim()
		{
			Log.Info("Sending event progress_2progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		public void progress_2progressAnticipation_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_2progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		
		public void progress_2progressAnticipation_empty()
		{
			Log.Info("Sending event progress_2progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		public void progress_2progressAnticipation_empty_Sync(bool marshal = true)
		{
			if(marshal)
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
		/// Step 1 particle progression "show".
		/// </summary>
		public void progress_1particleProgression_show()
		{
			Log.Info("Sending event progress_1particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void progress_1particleProgression_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_1particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		public void progress_1particleProgression_hide()
		{
			Log.Info("Sending event progress_1particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void progress_1particleProgression_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_1particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Step 1 anticipation "anim".
		/// </summary>
		public void progress_1progressAnticipation_anim()
		{
			Log.Info("Sending event progress_1progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		public void progress_1progressAnticipation_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_1progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		
		public void progress_1progressAnticipation_empty()
		{
			Log.Info("Sending event progress_1progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		public void progress_1progressAnticipation_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_1progressAnticipation empty");
				ContextMarshaller.Marshal(Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		
		/// <summary>
		/// Step 0 particle progression "show". Step numbering goes down to 0, so step 0 is a real
		/// step with its own pair of fields, not a placeholder.
		/// </summary>
		public void progress_0particleProgression_show()
		{
			Log.Info("Sending event progress_0particleProgression show");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void progress_0particleProgression_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_0particleProgression show");
				ContextMarshaller.Marshal(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		/// <summary>
		/// Step 0 particle progression "hide".
		/// </summary>
		public void progress_0particleProgression_hide()
		{
			Log.Info("Sending event progress_0particleProgression hide");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void progress_0particleProgression_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_0particleProgression hide");
				ContextMarshaller.Marshal(Game, () => _progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Step 0 anticipation "anim"; its _Sync version below follows the same marshal-flag rule
		/// as the others.
		/// </summary>
		public void progress_0progressAnticipation_anim()
		{
			Log.Info("Sending event progress_0progressAnticipation anim");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		public void progress_0progressAnticipation_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event progress_0progressAnticipation anim");
				ContextMarshaller.Marshal(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		
		/// <summary>
		/// Step 0 anticipation "empty", sent only through MarshalAsync. A caller that needs the
		/// Marshal path or the direct send for this event has no method for it in this class.
		/// </summary>
		public void progress_0progressAnticipation_empty()
		{
			Log.Info("Sending event progress_0progressAnticipation empty");
			ContextMarshaller.MarshalAsync(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
    }
}
