/*
 * Drives the map view's progress-bar child nodes and relays its button clicks. Each event method
 * posts one fixed string, wrapped in a new ParamEvent<string>, to the StateMachine of a single
 * child node. The plain form hands that send to ContextMarshaller.MarshalAsync with the view's
 * Game and does not await it. The _Sync form goes through ContextMarshaller.Marshal, or, with
 * marshal set to false, sends on the calling thread. Click relays log, then forward to any
 * subscriber, and Dispose detaches them from their button nodes before disposing the base node.
 */
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    using Solrivex.Features;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    public partial class HalloweenHlMapmap_3ViewBase : Pulse.Scene.Node
    {
        #region Fields

        /// <summary>
        /// Static, so every instance of this view, and both the event senders and the click relays,
        /// write through one logger named after the class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMapmap_3ViewBase");

        #endregion

        #region Public Methods

        #region progress_0progressAnticipation empty

        /// <summary>
        /// Unlike the pairs below, this event has only the _Sync form, and it targets
        /// _progress_0progressAnticipation, a different field from the
        /// _progress_0_fillprogressAnticipation used further down.
        /// </summary>
        public void progress_0progressAnticipation_empty_Sync(bool marshal = true)
        {
            // The log line is written only on this branch, so an unmarshalled send leaves no trace
            // in the log.
            if (marshal)
            {
                Log.Info("Sending event progress_0progressAnticipation empty");
                // The lambda captures this view, so the _progress_0progressAnticipation field is
                // read when the marshaller runs the delegate, not when this method is called.
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                // SendEvent runs on the caller's thread before this method returns.
                _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        #endregion
        #region progress_0_fill anim

        /// <summary>
        /// Fire-and-forget form: it logs and then hands the send to MarshalAsync, whose result, if
        /// any, this void method discards without awaiting.
        /// </summary>
        public void progress_0_fill_anim()
        {
            Log.Info("Sending event progress_0_fill anim");
            // The ParamEvent is built inside the lambda, so each call delivers its own separate
            // "anim" event rather than a shared instance.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        /// <summary>
        /// Same "anim" event as the plain form, but routed through ContextMarshaller.Marshal
        /// instead of MarshalAsync, or sent directly when marshal is false.
        /// </summary>
        public void progress_0_fill_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fill anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        #endregion
        #region progress_0_fill default

        /// <summary>
        /// Targets the same _progress_0_fill state machine as the anim pair, and only the event
        /// string differs.
        /// </summary>
        public void progress_0_fill_default()
        {
            Log.Info("Sending event progress_0_fill default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void progress_0_fill_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fill default");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _progress_0_fill.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        #endregion
        #region progress_0_fillparticleProgression show

        /// <summary>
        /// "show" and "hide" go to one _progress_0_fillparticleProgression state machine, and each
        /// call hands ContextMarshaller its own delegate carrying its own event.
        /// </summary>
        public void progress_0_fillparticleProgression_show()
        {
            Log.Info("Sending event progress_0_fillparticleProgression show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void progress_0_fillparticleProgression_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fillparticleProgression show");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        #endregion
        #region progress_0_fillparticleProgression hide

        public void progress_0_fillparticleProgression_hide()
        {
            Log.Info("Sending event progress_0_fillparticleProgression hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal false the "hide" event reaches the state machine on the calling thread and
        /// nothing is logged.
        /// </summary>
        public void progress_0_fillparticleProgression_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fillparticleProgression hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _progress_0_fillparticleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        #endregion
        #region progress_0_fillprogressAnticipation anim

        /// <summary>
        /// "anim" and "empty" both go to _progress_0_fillprogressAnticipation. Its name differs
        /// from the first method's _progress_0progressAnticipation only by "_fill", so take care
        /// when choosing between them.
        /// </summary>
        public void progress_0_fillprogressAnticipation_anim()
        {
            Log.Info("Sending event progress_0_fillprogressAnticipation anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void progress_0_fillprogressAnticipation_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fillprogressAnticipation anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        #endregion
        #region progress_0_fillprogressAnticipation empty

        public void progress_0_fillprogressAnticipation_empty()
        {
            Log.Info("Sending event progress_0_fillprogressAnticipation empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void progress_0_fillprogressAnticipation_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_0_fillprogressAnticipation empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _progress_0_fillprogressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        #endregion
    #endregion
        #region Relay Events

        /// <summary>
        /// Dispose detaches this relay from _challengeChipAnimStates.Clicked. It is virtual, so a
        /// derived view that overrides it must call this base to keep the log line and the
        /// forwarding to subscribers.
        /// </summary>
        protected virtual void OnchallengeChipAnimStatesClicked()
        {
            Log.Info("challengeChipAnimStatesClicked");
            // With no subscriber the delegate is null and the click ends at the log line, and the
            // check stops the invoke from throwing NullReferenceException.
            if (challengeChipAnimStatesClicked != null)
                challengeChipAnimStatesClicked();
        }
        /// <summary>
        /// The pumpkin relays repeat the same pattern, each tied to its own btnGhost node's Clicked
        /// event as detached in Dispose. Their out-of-numeric order has no effect on behaviour.
        /// </summary>
        protected virtual void Onpumpkin_4btnGhostClicked()
        {
            Log.Info("pumpkin_4btnGhostClicked");
            if (pumpkin_4btnGhostClicked != null)
                pumpkin_4btnGhostClicked();
        }
        protected virtual void Onpumpkin_0btnGhostClicked()
        {
            Log.Info("pumpkin_0btnGhostClicked");
            if (pumpkin_0btnGhostClicked != null)
                pumpkin_0btnGhostClicked();
        }
        protected virtual void Onpumpkin_3btnGhostClicked()
        {
            Log.Info("pumpkin_3btnGhostClicked");
            if (pumpkin_3btnGhostClicked != null)
                pumpkin_3btnGhostClicked();
        }
        protected virtual void Onpumpkin_1btnGhostClicked()
        {
            Log.Info("pumpkin_1btnGhostClicked");
            if (pumpkin_1btnGhostClicked != null)
                pumpkin_1btnGhostClicked();
        }
        protected virtual void Onpumpkin_5btnGhostClicked()
        {
            Log.Info("pumpkin_5btnGhostClicked");
            if (pumpkin_5btnGhostClicked != null)
                pumpkin_5btnGhostClicked();
        }
        protected virtual void Onpumpkin_6btnGhostClicked()
        {
            Log.Info("pumpkin_6btnGhostClicked");
            if (pumpkin_6btnGhostClicked != null)
                pumpkin_6btnGhostClicked();
        }
        protected virtual void Onpumpkin_7btnGhostClicked()
        {
            Log.Info("pumpkin_7btnGhostClicked");
            if (pumpkin_7btnGhostClicked != null)
                pumpkin_7btnGhostClicked();
        }
        protected virtual void Onpumpkin_2btnGhostClicked()
        {
            Log.Info("pumpkin_2btnGhostClicked");
            if (pumpkin_2btnGhostClicked != null)
                pumpkin_2btnGhostClicked();
        }

        #endregion

        /// <summary> Dispose of the object </summary>
        /// <param name="disposing">true if disposing managed objects</param>
        protected override void Dispose(bool disposing)
        {
            // Logged at Trace level, unlike the Info lines of the senders and relays.
            Log.Trace("Dispose");
            // Each detach is null-guarded so Dispose still completes when a button field was never
            // set. Removing a handler that was never attached is a no-op in C#. Detaching first
            // means a click on a button node that outlives this view no longer reaches its relays.
            if (_challengeChipAnimStates != null) _challengeChipAnimStates.Clicked -= OnchallengeChipAnimStatesClicked;
            if (_pumpkin_4btnGhost != null) _pumpkin_4btnGhost.Clicked -= Onpumpkin_4btnGhostClicked;
            if (_pumpkin_0btnGhost != null) _pumpkin_0btnGhost.Clicked -= Onpumpkin_0btnGhostClicked;
            if (_pumpkin_3btnGhost != null) _pumpkin_3btnGhost.Clicked -= Onpumpkin_3btnGhostClicked;
            if (_pumpkin_1btnGhost != null) _pumpkin_1btnGhost.Clicked -= Onpumpkin_1btnGhostClicked;
            if (_pumpkin_5btnGhost != null) _pumpkin_5btnGhost.Clicked -= Onpumpkin_5btnGhostClicked;
            if (_pumpkin_6btnGhost != null) _pumpkin_6btnGhost.Clicked -= Onpumpkin_6btnGhostClicked;
            if (_pumpkin_7btnGhost != null) _pumpkin_7btnGhost.Clicked -= Onpumpkin_7btnGhostClicked;
            if (_pumpkin_2btnGhost != null) _pumpkin_2btnGhost.Clicked -= Onpumpkin_2btnGhostClicked;
            // Base disposal runs last, after every click handler has been removed.
            base.Dispose(disposing);
        }
    }
}
