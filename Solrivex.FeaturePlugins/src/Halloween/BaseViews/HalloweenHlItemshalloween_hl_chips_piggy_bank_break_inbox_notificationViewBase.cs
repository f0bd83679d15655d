/*
 * Wraps a scene node and finds two named descendants, both called "Modes", during construction,
 * failing with ViewVerificationException if either is absent. Callers drive the first one's state
 * machine through paired methods, one pair for each of "hide", "show" and "empty". Each plain
 * method logs and queues the send through ContextMarshaller.MarshalAsync on the wrapper's Game.
 * Each _Sync method uses ContextMarshaller.Marshal instead, or, with marshal set to false, sends
 * straight from the calling code. The second "Modes" node is only exposed through ModesModes.
 */
#pragma warning disable 169, 414, 1591
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    using System;
    using Pulse;
    using Pulse.Events;
    using Pulse.Input;
    using Pulse.Particles;
    using Pulse.Scene;
    using MetroLog;
    using Solrivex.Common.View;

    public class HalloweenHlItemshalloween_hl_chips_piggy_bank_break_inbox_notificationViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Set once in InitializeComponent; all three FSM method pairs send to this node's
        /// StateMachine.
        /// </summary>
        protected Node _rootModes;
        /// <summary>
        /// Found by searching below _rootModes rather than _root, under the same name "Modes"; no
        /// method in this class sends events to it.
        /// </summary>
        protected Node _modesModes;

        #region Properties
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Node RootModes
        {
            get
            {
                return _rootModes;
            }
        }

        public Node ModesModes
        {
            get
            {
                return _modesModes;
            }
        }
        #endregion

        /// <summary>
        /// A null root throws NullReferenceException before the body runs, since its Game and
        /// ContentManager feed the base constructor. If a lookup fails, the
        /// ViewVerificationException leaves this constructor, after AddChild has already run, and
        /// no instance is returned.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_piggy_bank_break_inbox_notificationViewBase (Node root) : base (root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);         
        }


        protected override void OnInitialize ()
        {
            Log.Trace ("OnInitialize");

            base.OnInitialize ();
        }

        protected override void OnDeinitialize ()
        {
            Log.Trace ("OnDeinitialize");

            base.OnDeinitialize ();
        }

        /// <summary>
        /// The lookups run in order: if "Modes" is missing under root, the method throws at once
        /// and the second search is never tried, so a successful return means neither field is
        /// null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Node>("Modes");
            if (_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");
            _modesModes = _rootModes.BfSearch<Node>("Modes");
            if (_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");
        }


#region FSM_methods

        /// <summary>
        /// The lambda reads _rootModes when it runs, not when it is queued, so the node it targets
        /// is whatever the field holds at that moment.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _rootModes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        /// <summary>
        /// marshal defaults to true, so RootModes_hide_Sync() with no argument goes through
        /// ContextMarshaller.Marshal rather than MarshalAsync.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");

                ContextMarshaller.Marshal(
                    Game,
                    () => _rootModes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                // With marshal false the event is sent from the caller's own context, with no
                // ContextMarshaller call and no log line.
                _rootModes.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// Same pattern as RootModes_hide, sending the event name "show"; the name is a plain
        /// string, so the compiler checks nothing about it.
        /// </summary>
        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _rootModes.StateMachine.SendEvent(new ParamEvent<String>("show")));
        }

        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");

                ContextMarshaller.Marshal(
                    Game,
                    () => _rootModes.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }

        /// <summary>
        /// Sends "empty" to the same state machine as hide and show.
        /// </summary>
        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _rootModes.StateMachine.SendEvent(new ParamEvent<String>("empty")));
        }

        /// <summary>
        /// Logs only on the marshalled path, like the other _Sync methods.
        /// </summary>
        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");

                ContextMarshaller.Marshal(
                    Game,
                    () => _rootModes.StateMachine.SendEvent(new ParamEvent<String>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<String>("empty"));
            }
        }
        #endregion

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_piggy_bank_break_inbox_notificationViewBase");
    }
} // namespace Solrivex.FeaturePlugins.Halloween.BaseViews
#pragma warning restore 169, 414, 1591
