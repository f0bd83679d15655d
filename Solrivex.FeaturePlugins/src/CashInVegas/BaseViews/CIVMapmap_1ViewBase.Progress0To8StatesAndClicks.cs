/*
 * Drives nine progress anticipation indicators, _progress_0progressAnticipation through
 * _progress_8progressAnticipation, by sending the string triggers "play" or "empty" to each
 * indicator's state machine, and forwards clicks from the challenge chip node to subscribers of
 * challengeChipAnimStatesClicked. Each trigger comes in two forms. The plain form hands the send
 * to ContextMarshaller.MarshalAsync on the Game context. The _Sync form uses
 * ContextMarshaller.Marshal, or, when marshal is false, calls SendEvent directly on the calling
 * thread. Every method reads the shared static Log and its own indicator field, and Dispose
 * removes the click subscription before base disposal.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    using Autofac;

	using Solrivex.BaseViews;
	using Solrivex.Common;
	using Solrivex.Features;
	using Solrivex.Features.Common;
	using Solrivex.Network;
	using MetroLog;
	using Newtonsoft.Json;
	using Pulse;
	using Pulse.Events;
	using Pulse.Input;
	using Pulse.Particles;
	using Pulse.Scene;
	
	public partial class CIVMapmap_1ViewBase
		: global::Pulse.Scene.Node
	{
        /// <summary>
        /// One static logger serves every instance of this view and is named after the class, so
        /// log lines from all map views of this type share one source name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof( CIVMapmap_1ViewBase ) );
        /// <summary>
        /// Marshal defaults to true, so a bare call routes the send through
        /// ContextMarshaller.Marshal with the Game instance; pass false only when the caller
        /// already runs where the state machine may be touched directly.
        /// </summary>
        public void progress_8progressAnticipation_play_Sync( bool marshal = true )
        {
			// Only the marshaled branch logs, so a call with marshal false leaves no Info line to
			// show that the event was sent.
			if ( marshal )
			{
				Log.Info( "Sending event progress_8progressAnticipation play" );
				// Events go through as ParamEvent<string>; the string must match a
				// trigger name in the indicator's state machine exactly, including case, or the
				// event has no matching transition.
				ContextMarshaller.Marshal( Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
			}
			else
			{
				// Unmarshaled path: SendEvent runs at once on the caller's thread, with no context
				// switch and no log entry.
				_progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
        }
        /// <summary>
        /// The Info line is written on the calling thread before the send is handed to
        /// MarshalAsync, so it records the request, not the moment the state machine handles the
        /// event.
        /// </summary>
        public void progress_8progressAnticipation_empty()
        {
            Log.Info( "Sending event progress_8progressAnticipation empty" );
        	// The lambda captures this, so _progress_8progressAnticipation is read when the
        	// marshalled delegate runs, not when this method is called; if the field is null at
        	// that point, the NullReferenceException arises inside the marshalled call rather than
        	// here.
        	ContextMarshaller.MarshalAsync( Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
        }
        /// <summary>
        /// Same two paths as progress_8progressAnticipation_play_Sync, sending "empty" instead of
        /// "play"; with marshal true the send goes through Marshal rather than the MarshalAsync
        /// used by progress_8progressAnticipation_empty.
        /// </summary>
        public void progress_8progressAnticipation_empty_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_8progressAnticipation empty" );
				ContextMarshaller.Marshal( Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
			}
			else
			{
				// Example: progress_8progressAnticipation_empty_Sync(false) reaches this line
				// directly and sends "empty" with no log line and no marshalling.
				_progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
        }
        /// <summary>
        /// Each indicator from 7 down to 0 has play and empty, each as a MarshalAsync form and a
        /// _Sync form; only the target field and the event string differ between them.
        /// </summary>
        public void progress_7progressAnticipation_play()
        {
            Log.Info( "Sending event progress_7progressAnticipation play" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
        }
        /// <summary>
        /// Behaves like the other _Sync methods: the marshal flag alone picks between Marshal with
        /// logging and a direct, unlogged SendEvent.
        /// </summary>
        public void progress_7progressAnticipation_play_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_7progressAnticipation play" );
				ContextMarshaller.Marshal( Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
			}
			else
			{
				_progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
        }
        public void progress_7progressAnticipation_empty()
        {
            Log.Info( "Sending event progress_7progressAnticipation empty" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
        }
        public void progress_7progressAnticipation_empty_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_7progressAnticipation empty" );
				ContextMarshaller.Marshal( Game, () => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
			}
			else
			{
				_progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
        }
        /// <summary>
        /// Indicator 6 follows the same pattern; its async play logs first and then queues "play"
        /// for _progress_6progressAnticipation through MarshalAsync.
        /// </summary>
        public void progress_6progressAnticipation_play()
        {
            Log.Info( "Sending event progress_6progressAnticipation play" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
        }
        public void progress_6progressAnticipation_play_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_6progressAnticipation play" );
				ContextMarshaller.Marshal( Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
			}
			else
			{
				_progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
        }
        public void progress_6progressAnticipation_empty()
        {
            Log.Info( "Sending event progress_6progressAnticipation empty" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
        }
        /// <summary>
        /// With marshal true this sends "empty" to _progress_6progressAnticipation through Marshal;
        /// with false it sends directly and skips the log.
        /// </summary>
        public void progress_6progressAnticipation_empty_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_6progressAnticipation empty" );
				ContextMarshaller.Marshal( Game, () => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
			}
			else
			{
				_progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
        }
        /// <summary>
        /// Indicator 5: the event string passed here must match the trigger name in that
        /// indicator's state machine, as noted for indicator 8.
        /// </summary>
        public void progress_5progressAnticipation_play()
        {
            Log.Info( "Sending event progress_5progressAnticipation play" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
        }
        public void progress_5progressAnticipation_play_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_5progressAnticipation play" );
				ContextMarshaller.Marshal( Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
			}
			else
			{
				_progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
        }
        public void progress_5progressAnticipation_empty()
        {
            Log.Info( "Sending event progress_5progressAnticipation empty" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
        }
        public void progress_5progressAnticipation_empty_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_5progressAnticipation empty" );
				ContextMarshaller.Marshal( Game, () => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
			}
			else
			{
				_progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
        }
        /// <summary>
        /// Indicator 4 uses the same event strings, so all nine indicators are expected to accept
        /// both "play" and "empty" as triggers.
        /// </summary>
        public void progress_4progressAnticipation_play()
        {
            Log.Info( "Sending event progress_4progressAnticipation play" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
        }
        public void progress_4progressAnticipation_play_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_4progressAnticipation play" );
				ContextMarshaller.Marshal( Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
			}
			else
			{
				_progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
        }
        public void progress_4progressAnticipation_empty()
        {
            Log.Info( "Sending event progress_4progressAnticipation empty" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
        }
        /// <summary>
        /// Example: progress_4progressAnticipation_empty_Sync() uses the default marshal true, logs
        /// "Sending event progress_4progressAnticipation empty", then sends "empty" through
        /// Marshal.
        /// </summary>
        public void progress_4progressAnticipation_empty_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_4progressAnticipation empty" );
				ContextMarshaller.Marshal( Game, () => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
			}
			else
			{
				_progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
        }
        /// <summary>
        /// Indicator 3: the lambda reads _progress_3progressAnticipation when it runs, as described
        /// for indicator 8.
        /// </summary>
        public void progress_3progressAnticipation_play()
        {
            Log.Info( "Sending event progress_3progressAnticipation play" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
        }
        public void progress_3progressAnticipation_play_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_3progressAnticipation play" );
				ContextMarshaller.Marshal( Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
			}
			else
			{
				_progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
        }
        public void progress_3progressAnticipation_empty()
        {
            Log.Info( "Sending event progress_3progressAnticipation empty" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
        }
        public void progress_3progressAnticipation_empty_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_3progressAnticipation empty" );
				ContextMarshaller.Marshal( Game, () => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
			}
			else
			{
				_progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
        }
        /// <summary>
        /// Indicator 2 follows the same four-method pattern; none of these methods checks the
        /// indicator's current state, so sending "play" twice sends two separate events.
        /// </summary>
        public void progress_2progressAnticipation_play()
        {
            Log.Info( "Sending event progress_2progressAnticipation play" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
        }
        public void progress_2progressAnticipation_play_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_2progressAnticipation play" );
				ContextMarshaller.Marshal( Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
			}
			else
			{
				_progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
        }
        public void progress_2progressAnticipation_empty()
        {
            Log.Info( "Sending event progress_2progressAnticipation empty" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
        }
        public void progress_2progressAnticipation_empty_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_2progressAnticipation empty" );
				ContextMarshaller.Marshal( Game, () => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
			}
			else
			{
				_progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
        }
        /// <summary>
        /// Indicator 1: same pattern, targeting _progress_1progressAnticipation.
        /// </summary>
        public void progress_1progressAnticipation_play()
        {
            Log.Info( "Sending event progress_1progressAnticipation play" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
        }
        public void progress_1progressAnticipation_play_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_1progressAnticipation play" );
				ContextMarshaller.Marshal( Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
			}
			else
			{
				_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
        }
        public void progress_1progressAnticipation_empty()
        {
            Log.Info( "Sending event progress_1progressAnticipation empty" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
        }
        public void progress_1progressAnticipation_empty_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_1progressAnticipation empty" );
				ContextMarshaller.Marshal( Game, () => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
			}
			else
			{
				_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
        }
        /// <summary>
        /// Indicator 0 is the lowest of the nine; its methods send to
        /// _progress_0progressAnticipation with the same strings.
        /// </summary>
        public void progress_0progressAnticipation_play()
        {
            Log.Info( "Sending event progress_0progressAnticipation play" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
        }
        public void progress_0progressAnticipation_play_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_0progressAnticipation play" );
				ContextMarshaller.Marshal( Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")) );
			}
			else
			{
				_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
        }
        public void progress_0progressAnticipation_empty()
        {
            Log.Info( "Sending event progress_0progressAnticipation empty" );
        	ContextMarshaller.MarshalAsync( Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
        }
        /// <summary>
        /// Last _Sync method for the indicators; as with the others, marshal false sends on the
        /// caller's thread and writes nothing to the log.
        /// </summary>
        public void progress_0progressAnticipation_empty_Sync( bool marshal = true )
        {
			if ( marshal )
			{
				Log.Info( "Sending event progress_0progressAnticipation empty" );
				ContextMarshaller.Marshal( Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")) );
			}
			else
			{
				_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
        }
		/// <summary>
		/// Raises challengeChipAnimStatesClicked after logging the event name. Dispose removes this
		/// method from _challengeChipAnimStates.Clicked, which shows it is attached there as the
		/// handler. Because the method is protected virtual, a derived view can override it to
		/// react before, after or instead of the event subscribers.
		/// </summary>
		protected virtual void OnchallengeChipAnimStatesClicked()
		{
            // nameof produces the event's name as a compile-time string, so the log line keeps
            // matching the event if the member is renamed.
            Log.Info( $"{nameof( challengeChipAnimStatesClicked )}" );
			// Copying the delegate into a local before the null check means a subscriber removed
			// between the check and the call cannot turn handler into null; with no subscribers
			// nothing is invoked.
			var handler = this.challengeChipAnimStatesClicked; if ( handler != null ) { handler(); }
		}
        /// <summary>
        /// Runs the unsubscription whether disposing is true or false, then always defers to the
        /// base Node disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace( "Dispose" );
			// Removing the handler before base.Dispose means later clicks on the chip no longer
			// call back into this view; the null check skips the removal when the chip field was
			// never set.
			if ( _challengeChipAnimStates != null ) _challengeChipAnimStates.Clicked -= OnchallengeChipAnimStatesClicked;
			// Called last so the base class finishes its own teardown only after this view has
			// released its click subscription.
			base.Dispose(disposing);
        }
	}
}
