/*
 * Drives named animation state machines on parts of the map view and relays button clicks to the
 * view's own events. Each statesync method wraps an event name such as "anim" or "show" in a
 * ParamEvent<string> and sends it to one child's StateMachine. The plain form always goes through
 * ContextMarshaller.MarshalAsync with Game. The _Sync form uses ContextMarshaller.Marshal, or
 * sends on the calling thread when marshal is false. The On...Clicked methods are the handlers
 * hooked to the children's Clicked events, and Dispose detaches them before the base class
 * disposes.
 */
using Autofac;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public partial class HalloweenHlMapmap_2ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger shared by all instances and keyed by the class name; every marshalled send
        /// and every click handler writes through it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMapmap_2ViewBase");

        #region progress_0progressAnticipation statesync functions
        /// <summary> Sends empty event to _progress_0progressAnticipation that will result in empty animation being played </summary>
        public void progress_0progressAnticipation_empty_Sync(bool marshal = true)
        {
            // With marshal true the send is handed to ContextMarshaller.Marshal with Game. Pass
            // false only when the caller is already where SendEvent should run, because the else
            // branch calls it at once on the current thread.
            if (marshal)
            {
                Log.Info("Sending event progress_0progressAnticipation empty");
                // The lambda captures this, so the _progress_0progressAnticipation field is read
                // when the marshaller runs the delegate, not when this method is called.
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                // This direct path writes no log line, so unmarshalled sends leave no trace in the
                // log.
                _progress_0progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
        #endregion
        #region progress_0_fill statesync functions
        /// <summary> Sends anim event to _progress_0_fill that will result in anim animation being played </summary>
        public void progress_0_fill_anim()
        {
            Log.Info("Sending event progress_0_fill anim");
            // The only difference from the _Sync form with marshal true is MarshalAsync in place
            // of Marshal. The log line is written here, before dispatch, so it records the request
            // rather than the state change.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fill.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
        }

        /// <summary> Sends anim event to _progress_0_fill that will result in anim animation being played </summary>
        public void progress_0_fill_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fill anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fill.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
            }
            else
            {
                // A new ParamEvent is built on each call, and the event name is a plain string, so
                // a mistyped name still compiles and reaches the state machine only as text.
                _progress_0_fill.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
            }
        }

        /// <summary> Sends default event to _progress_0_fill that will result in default animation being played </summary>
        public void progress_0_fill_default()
        {
            Log.Info("Sending event progress_0_fill default");
            // Sends "default" through the same async path as anim; both target the one
            // _progress_0_fill state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fill.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary> Sends default event to _progress_0_fill that will result in default animation being played </summary>
        public void progress_0_fill_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fill default");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fill.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _progress_0_fill.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        #endregion

        #region progress_0_fillparticleProgression statesync functions
        /// <summary> Sends show event to _progress_0_fillparticleProgression that will result in show animation being played </summary>
        public void progress_0_fillparticleProgression_show()
        {
            Log.Info("Sending event progress_0_fillparticleProgression show");
            // The show and hide methods both go to the same _progress_0_fillparticleProgression
            // machine, each through its own MarshalAsync call.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        /// <summary> Sends show event to _progress_0_fillparticleProgression that will result in show animation being played </summary>
        public void progress_0_fillparticleProgression_show_Sync(bool marshal = true)
        {
            // Same marshal switch as the other _Sync methods; the default of true keeps callers
            // that pass no argument on the marshalled path.
            if (marshal)
            {
                Log.Info("Sending event progress_0_fillparticleProgression show");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                _progress_0_fillparticleProgression.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        /// <summary> Sends hide event to _progress_0_fillparticleProgression that will result in hide animation being played </summary>
        public void progress_0_fillparticleProgression_hide()
        {
            Log.Info("Sending event progress_0_fillparticleProgression hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary> Sends hide event to _progress_0_fillparticleProgression that will result in hide animation being played </summary>
        public void progress_0_fillparticleProgression_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fillparticleProgression hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _progress_0_fillparticleProgression.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        #endregion

        #region progress_0_fillprogressAnticipation statesync functions
        /// <summary> Sends anim event to _progress_0_fillprogressAnticipation that will result in anim animation being played </summary>
        public void progress_0_fillprogressAnticipation_anim()
        {
            Log.Info("Sending event progress_0_fillprogressAnticipation anim");
            // _progress_0_fillprogressAnticipation is a separate child from
            // _progress_0progressAnticipation, although both accept the "empty" event name.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
        }

        /// <summary> Sends anim event to _progress_0_fillprogressAnticipation that will result in anim animation being played </summary>
        public void progress_0_fillprogressAnticipation_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fillprogressAnticipation anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
            }
            else
            {
                _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
            }
        }

        /// <summary> Sends empty event to _progress_0_fillprogressAnticipation that will result in empty animation being played </summary>
        public void progress_0_fillprogressAnticipation_empty()
        {
            Log.Info("Sending event progress_0_fillprogressAnticipation empty");
            // This is the async counterpart of the empty _Sync method below; callers that need the
            // send routed through Marshal, or sent directly, use that one.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }

        /// <summary> Sends empty event to _progress_0_fillprogressAnticipation that will result in empty animation being played </summary>
        public void progress_0_fillprogressAnticipation_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fillprogressAnticipation empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }

        #endregion

        /// <summary>
        /// Handler attached to _challengeChipAnimStates.Clicked. It logs, then raises
        /// challengeChipAnimStatesClicked only when a subscriber exists, so a click with no
        /// listeners produces just the log line. An override that skips the base call stops the
        /// event from being raised.
        /// </summary>
        protected virtual void OnchallengeChipAnimStatesClicked()
        {
            Log.Info("challengeChipAnimStatesClicked");
            if (this.challengeChipAnimStatesClicked != null)
                this.challengeChipAnimStatesClicked();
        }
        /// <summary>
        /// Each pumpkin handler repeats the log-then-raise pattern for its own button number. The
        /// numbers appear out of order, and Dispose pairs each handler only with the button of the
        /// same number.
        /// </summary>
        protected virtual void Onpumpkin_4btnGhostClicked()
        {
            Log.Info("pumpkin_4btnGhostClicked");
            if (this.pumpkin_4btnGhostClicked != null)
                this.pumpkin_4btnGhostClicked();
        }
        protected virtual void Onpumpkin_7btnGhostClicked()
        {
            Log.Info("pumpkin_7btnGhostClicked");
            if (this.pumpkin_7btnGhostClicked != null)
                this.pumpkin_7btnGhostClicked();
        }
        protected virtual void Onpumpkin_2btnGhostClicked()
        {
            Log.Info("pumpkin_2btnGhostClicked");
            if (this.pumpkin_2btnGhostClicked != null)
                this.pumpkin_2btnGhostClicked();
        }
        protected virtual void Onpumpkin_1btnGhostClicked()
        {
            Log.Info("pumpkin_1btnGhostClicked");
            if (this.pumpkin_1btnGhostClicked != null)
                this.pumpkin_1btnGhostClicked();
        }
        protected virtual void Onpumpkin_0btnGhostClicked()
        {
            Log.Info("pumpkin_0btnGhostClicked");
            if (this.pumpkin_0btnGhostClicked != null)
                this.pumpkin_0btnGhostClicked();
        }
        protected virtual void Onpumpkin_6btnGhostClicked()
        {
            Log.Info("pumpkin_6btnGhostClicked");
            if (this.pumpkin_6btnGhostClicked != null)
                this.pumpkin_6btnGhostClicked();
        }
        protected virtual void Onpumpkin_5btnGhostClicked()
        {
            Log.Info("pumpkin_5btnGhostClicked");
            if (this.pumpkin_5btnGhostClicked != null)
                this.pumpkin_5btnGhostClicked();
        }
        protected virtual void Onpumpkin_3btnGhostClicked()
        {
            Log.Info("pumpkin_3btnGhostClicked");
            if (this.pumpkin_3btnGhostClicked != null)
                this.pumpkin_3btnGhostClicked();
        }
        #region Dispose

        /// <summary>
        /// Removes each handler from its child's Clicked event before base.Dispose runs, so those
        /// children's delegate lists stop holding references to this view. The null checks let
        /// disposal go on when a child field was never assigned. Removing a handler that was never
        /// added is a no-op for a standard C# event.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Logs at Trace level, unlike the Info level used for sends and clicks.
            Log.Trace("Dispose");
            if (this._challengeChipAnimStates != null)
                this._challengeChipAnimStates.Clicked -= OnchallengeChipAnimStatesClicked;
            if (this._pumpkin_4btnGhost != null)
                this._pumpkin_4btnGhost.Clicked -= Onpumpkin_4btnGhostClicked;
            if (this._pumpkin_7btnGhost != null)
                this._pumpkin_7btnGhost.Clicked -= Onpumpkin_7btnGhostClicked;
            if (this._pumpkin_2btnGhost != null)
                this._pumpkin_2btnGhost.Clicked -= Onpumpkin_2btnGhostClicked;
            if (this._pumpkin_1btnGhost != null)
                this._pumpkin_1btnGhost.Clicked -= Onpumpkin_1btnGhostClicked;
            if (this._pumpkin_0btnGhost != null)
                this._pumpkin_0btnGhost.Clicked -= Onpumpkin_0btnGhostClicked;
            if (this._pumpkin_6btnGhost != null)
                this._pumpkin_6btnGhost.Clicked -= Onpumpkin_6btnGhostClicked;
            if (this._pumpkin_5btnGhost != null)
                this._pumpkin_5btnGhost.Clicked -= Onpumpkin_5btnGhostClicked;
            if (this._pumpkin_3btnGhost != null)
                this._pumpkin_3btnGhost.Clicked -= Onpumpkin_3btnGhostClicked;

            // Called last with the same disposing flag, so the base teardown starts only after
            // every handler is detached.
            base.Dispose(disposing);
        }

        #endregion
    }
}
