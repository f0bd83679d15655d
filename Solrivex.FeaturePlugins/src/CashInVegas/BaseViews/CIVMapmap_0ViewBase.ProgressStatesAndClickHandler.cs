/*
 * Drives a set of numbered anticipation elements, indexed 8 down to 0, by sending the string
 * events "play" or "empty" to each element's state machine, and passes a click on a chip-animation
 * control on to its subscribers. Each event has up to three forms. A fire-and-forget form logs and
 * hands the send to Pulse.ContextMarshaller.MarshalAsync with Game. A _Sync form by default logs
 * and goes through Pulse.ContextMarshaller.Marshal with Game. The same _Sync form with marshal set
 * to false sends at once on the caller's thread without logging. Dispose removes the click
 * subscription before the base class's cleanup runs.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews {
	public partial class CIVMapmap_0ViewBase : Pulse.Scene.Node {
		/// <summary>
		/// With the default marshal of true, the send is wrapped in a lambda and passed to Marshal
		/// together with Game, so ContextMarshaller decides where and when it runs for Game, not
		/// this method.
		/// </summary>
		public void progress_8progressAnticipation_play_Sync(bool marshal = true) {
			if (marshal) {
				// The log line is written only on the marshalled path. The direct branch below
				// writes nothing, so the log alone won't show events sent with marshal set to
				// false.
				Log.Info("Sending event progress_8progressAnticipation play");
				// The lambda captures this, so _progress_8progressAnticipation is read when the
				// delegate runs, not when this method is called. The field must be non-null at
				// that moment, or SendEvent throws a NullReferenceException in whatever context
				// the marshaller runs it.
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_8progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
			} else {
				// This branch skips ContextMarshaller entirely, so SendEvent runs on the calling
				// thread and the event is delivered before this method returns. For example,
				// progress_8progressAnticipation_play_Sync(false) sends "play" straight to
				// _progress_8progressAnticipation's state machine.
				_progress_8progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}
		/// <summary>
		/// Unlike the _Sync variants, this form has no way to bypass marshalling: it always logs
		/// and always routes the send through MarshalAsync. Any value MarshalAsync returns is
		/// discarded, so the caller has no handle for seeing when the send completes or whether it
		/// failed.
		/// </summary>
		public void progress_8progressAnticipation_empty() {
			Log.Info("Sending event progress_8progressAnticipation empty");
			// A new ParamEvent is built inside the lambda each time it runs, so no event instance
			// is shared between calls or between elements.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_8progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
		}
		/// <summary>
		/// This repeats the play pair above but sends "empty". If a caller mixes variants, for
		/// example play through MarshalAsync and then empty through Marshal, the order in which the
		/// state machine sees them depends on ContextMarshaller, not on the order of the calls
		/// here.
		/// </summary>
		public void progress_8progressAnticipation_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_8progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_8progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
			} else {
				// For example, progress_8progressAnticipation_empty_Sync(false) sends "empty"
				// directly to _progress_8progressAnticipation's state machine, with no log entry.
				_progress_8progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// Index 7 repeats the index 8 pattern with _progress_7progressAnticipation. Each method
		/// here touches only the field for its own index.
		/// </summary>
		public void progress_7progressAnticipation_play() {
			Log.Info("Sending event progress_7progressAnticipation play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_7progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
		}
		/// <summary>
		/// Calling progress_7progressAnticipation_play_Sync() with no argument takes the marshalled
		/// branch, because marshal defaults to true.
		/// </summary>
		public void progress_7progressAnticipation_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_7progressAnticipation play");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_7progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
			} else {
				_progress_7progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}
		public void progress_7progressAnticipation_empty() {
			Log.Info("Sending event progress_7progressAnticipation empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_7progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
		}
		public void progress_7progressAnticipation_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_7progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_7progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
			} else {
				_progress_7progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// Index 6 follows the same three-form pattern for both events, so a change to how one
		/// index sends its events has to be made to every index by hand to keep them consistent.
		/// </summary>
		public void progress_6progressAnticipation_play() {
			Log.Info("Sending event progress_6progressAnticipation play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_6progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
		}
		public void progress_6progressAnticipation_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_6progressAnticipation play");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_6progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
			} else {
				_progress_6progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}
		public void progress_6progressAnticipation_empty() {
			Log.Info("Sending event progress_6progressAnticipation empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_6progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
		}
		public void progress_6progressAnticipation_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_6progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_6progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
			} else {
				_progress_6progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// For index 5, progress_5progressAnticipation_play() logs "Sending event
		/// progress_5progressAnticipation play" and queues the send.
		/// progress_5progressAnticipation_play_Sync(false) sends the same event immediately and
		/// logs nothing.
		/// </summary>
		public void progress_5progressAnticipation_play() {
			Log.Info("Sending event progress_5progressAnticipation play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_5progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
		}
		public void progress_5progressAnticipation_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_5progressAnticipation play");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_5progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
			} else {
				_progress_5progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}
		public void progress_5progressAnticipation_empty() {
			Log.Info("Sending event progress_5progressAnticipation empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_5progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
		}
		public void progress_5progressAnticipation_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_5progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_5progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
			} else {
				_progress_5progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		public void progress_4progressAnticipation_play() {
			Log.Info("Sending event progress_4progressAnticipation play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_4progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
		}
		public void progress_4progressAnticipation_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_4progressAnticipation play");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_4progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
			} else {
				_progress_4progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}
		public void progress_4progressAnticipation_empty() {
			Log.Info("Sending event progress_4progressAnticipation empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_4progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
		}
		public void progress_4progressAnticipation_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_4progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_4progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
			} else {
				_progress_4progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// The messages passed to Log.Info repeat the element and event name, which is the only way
		/// to tell apart, in the log, which of these methods was called.
		/// </summary>
		public void progress_3progressAnticipation_play() {
			Log.Info("Sending event progress_3progressAnticipation play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_3progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
		}
		public void progress_3progressAnticipation_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_3progressAnticipation play");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_3progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
			} else {
				_progress_3progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}
		public void progress_3progressAnticipation_empty() {
			Log.Info("Sending event progress_3progressAnticipation empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_3progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
		}
		public void progress_3progressAnticipation_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_3progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_3progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
			} else {
				_progress_3progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		public void progress_2progressAnticipation_play() {
			Log.Info("Sending event progress_2progressAnticipation play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_2progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
		}
		public void progress_2progressAnticipation_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_2progressAnticipation play");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_2progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
			} else {
				_progress_2progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}
		public void progress_2progressAnticipation_empty() {
			Log.Info("Sending event progress_2progressAnticipation empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_2progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
		}
		public void progress_2progressAnticipation_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_2progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_2progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
			} else {
				_progress_2progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// Index 1 works exactly like the higher indices, reading _progress_1progressAnticipation
		/// only inside the lambda or in the direct branch.
		/// </summary>
		public void progress_1progressAnticipation_play() {
			Log.Info("Sending event progress_1progressAnticipation play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_1progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
		}
		public void progress_1progressAnticipation_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_1progressAnticipation play");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_1progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
			} else {
				_progress_1progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}
		public void progress_1progressAnticipation_empty() {
			Log.Info("Sending event progress_1progressAnticipation empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_1progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
		}
		public void progress_1progressAnticipation_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_1progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_1progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
			} else {
				_progress_1progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// Index 0 ends the sequence that starts at 8. Its play and empty methods go through the
		/// same marshalling choices as every other index.
		/// </summary>
		public void progress_0progressAnticipation_play() {
			Log.Info("Sending event progress_0progressAnticipation play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_0progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
		}
		public void progress_0progressAnticipation_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_0progressAnticipation play");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_0progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")); });
			} else {
				_progress_0progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
			}
		}
		public void progress_0progressAnticipation_empty() {
			Log.Info("Sending event progress_0progressAnticipation empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _progress_0progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
		}
		public void progress_0progressAnticipation_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progress_0progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () => { _progress_0progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
			} else {
				_progress_0progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

		/************************************************************************/
		/* UI Controls events                                                   */
		/************************************************************************/
		protected virtual void OnchallengeChipAnimStatesClicked() {
			// A derived view that overrides this method and doesn't call the base stops the
			// subscribers of challengeChipAnimStatesClicked from being notified. The click is
			// logged before the null check, so it is recorded even when nothing is subscribed.
			Log.Info("challengeChipAnimStatesClicked");

			// The delegate is null when no handler is attached, and invoking it then would throw,
			// so the call is skipped.
			if (challengeChipAnimStatesClicked != null) {
				challengeChipAnimStatesClicked();
			}
		}


		/// <summary>
		/// The unsubscription below runs whether disposing is true or false.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			// Removes this view's handler from the control's Clicked event, so the control no
			// longer holds a delegate pointing back at this instance. The null check covers a view
			// whose control was never assigned. For a standard C# event, removing a handler that
			// was never added has no effect.
			if (_challengeChipAnimStates != null) _challengeChipAnimStates.Clicked -= OnchallengeChipAnimStatesClicked;
			// The base disposal is called after the unhooking, so the base class's cleanup runs
			// with the click subscription already gone.
			base.Dispose(disposing);
		}

		/// <summary>
		/// One logger is shared by every instance and created when the type is initialized. Its
		/// name is a fixed string, so log lines from derived classes are also filed under
		/// CIVMapmap_0ViewBase.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVMapmap_0ViewBase");

	}
}
