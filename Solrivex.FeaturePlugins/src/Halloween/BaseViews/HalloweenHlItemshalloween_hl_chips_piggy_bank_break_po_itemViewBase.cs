/*
 * Wraps a scene node and looks up one descendant named "textItemStates" during construction,
 * throwing ViewVerificationException if it is absent. Two method pairs send the events "text_off"
 * and "main_text_on" to that node's state machine. The plain method logs and queues the send
 * through ContextMarshaller.MarshalAsync. The _Sync method uses ContextMarshaller.Marshal, or
 * sends directly when marshal is false.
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

    public class HalloweenHlItemshalloween_hl_chips_piggy_bank_break_po_itemViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Non-null after construction; every FSM method here targets its StateMachine.
        /// </summary>
        protected Node _textItemStates;

        #region Properties
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Node TextItemStates
        {
            get
            {
                return _textItemStates;
            }
        }
        #endregion

        /// <summary>
        /// A null root throws NullReferenceException during the base call. A missing
        /// "textItemStates" makes the constructor throw after AddChild, and no instance is
        /// returned.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_piggy_bank_break_po_itemViewBase (Node root) : base (root.Game, root.ContentManager)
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
        /// The null check turns a failed BfSearch into ViewVerificationException naming the field,
        /// instead of a later NullReferenceException inside a marshalled send.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _textItemStates = _root.BfSearch<Node>("textItemStates");
            if (_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");
        }


#region FSM_methods

        /// <summary>
        /// The lambda reads _textItemStates when it runs, so it uses the field's value at that
        /// moment, not at the time of the call.
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _textItemStates.StateMachine.SendEvent(new ParamEvent<String>("text_off")));
        }

        /// <summary>
        /// Called with no argument, marshal is true and the send goes through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates text_off");

                ContextMarshaller.Marshal(
                    Game,
                    () => _textItemStates.StateMachine.SendEvent(new ParamEvent<String>("text_off")));
            }
            else
            {
                // Direct path: no ContextMarshaller call and no log line, so the send runs in
                // whatever context the caller is in.
                _textItemStates.StateMachine.SendEvent(new ParamEvent<String>("text_off"));
            }
        }

        /// <summary>
        /// Same shape as textItemStates_text_off, with the event name "main_text_on".
        /// </summary>
        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _textItemStates.StateMachine.SendEvent(new ParamEvent<String>("main_text_on")));
        }

        public void textItemStates_main_text_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates main_text_on");

                ContextMarshaller.Marshal(
                    Game,
                    () => _textItemStates.StateMachine.SendEvent(new ParamEvent<String>("main_text_on")));
            }
            else
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<String>("main_text_on"));
            }
        }
        #endregion

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_piggy_bank_break_po_itemViewBase");
    }
} // namespace Solrivex.FeaturePlugins.Halloween.BaseViews
#pragma warning restore 169, 414, 1591
