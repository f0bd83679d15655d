using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;
using System.Linq;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// Base view for the challenge start popup. Every child node is looked up once in the
    /// constructor, so a scene without any of them fails construction instead of failing later on
    /// first use.
    /// </summary>
    public class CIVPopupschallengeStartPopupViewBase : Node
    {
        /// <summary>Protected field for the SceneRoot property.</summary>
        protected Node _root;

        /// <summary>Protected field for the Modes property.</summary>
        protected Node _modes;

        /// <summary>Occurs when _closeBtn is clicked.</summary>
        public event Action closeBtnClicked;

        /// <summary>Protected field for the CloseBtn property.</summary>
        protected ButtonNode _closeBtn;

        /// <summary>Protected field for the Amount property.</summary>
        protected BitmapTextNode _amount;

        /// <summary>Protected field for the UniversalItemHolder property.</summary>
        protected Node _universalItemHolder;

        /// <summary>Occurs when _okBtn is clicked.</summary>
        public event Action okBtnClicked;

        /// <summary>Protected field for the OkBtn property.</summary>
        protected ButtonNode _okBtn;
        /// <summary>Gets the SceneRoot child node.</summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>Gets the Modes child node.</summary>
        public Node Modes { get { return _modes; } }

        /// <summary>Gets the CloseBtn child node.</summary>
        public ButtonNode CloseBtn { get { return _closeBtn; } }

        /// <summary>Gets the Amount child node.</summary>
        public BitmapTextNode Amount { get { return _amount; } }

        /// <summary>Gets the UniversalItemHolder child node.</summary>
        public Node UniversalItemHolder { get { return _universalItemHolder; } }

        /// <summary>Gets the OkBtn child node.</summary>
        public ButtonNode OkBtn { get { return _okBtn; } }


        /// <summary>Called by an inheriting view's constructor to initialize the
        /// state machine and child nodes.</summary>
        /// <param name="root">The scene root node.</param>
        public CIVPopupschallengeStartPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The view takes the root's bounds before adopting it, so its area matches the scene
            // it wraps.
            BoundingRect = root.BoundingRect;
            // The root becomes a child of this view, so it is drawn and disposed as part of this
            // node's subtree.
            AddChild(root);

            // Lookup runs last, after the root is attached; any missing child throws
            // ViewVerificationException out of the constructor.
            InitializeComponent(root);            
        }

        /// <summary>Called when the view is initialized.</summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>Called when the view is deinitialized.</summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes all child nodes and event handlers
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;


            // Initialize the child views
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _amount = _modes.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _universalItemHolder = _modes.BfSearch<Node>("universalItemHolder");
            if (_universalItemHolder == null)
                throw new ViewVerificationException("Can not find field _universalItemHolder");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            // Handle events from buttons
            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;

        }

        /// <summary>Send the event to the Modes child node.
        /// Call this inside a Synchronized context.  The node hide
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            // MarshalAsync queues the send and returns at once, so the caller never waits on the
            // game context; the state change happens later, not when this returns.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>Syncs if necessary and send the event to the Modes child node.
        /// Call this outside a Synchronized context.</summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // Pass false only when already on the game context; the send then runs inline and
            // skips the log line.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                // Marshal waits for the send to finish, so calling it from inside the game context
                // can deadlock; use Modes_hide there instead.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>Send the event to the Modes child node.
        /// Call this inside a Synchronized context.  The node show
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>Syncs if necessary and send the event to the Modes child node.
        /// Call this outside a Synchronized context.</summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>Send the event to the closeBtn child node.
        /// Call this inside a Synchronized context.  The node play
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void closeBtn_play()
        {
            Log.Info("Sending event closeBtn play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        /// <summary>Syncs if necessary and send the event to the closeBtn child node.
        /// Call this outside a Synchronized context.</summary>
        public void closeBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }

        /// <summary>Send the event to the closeBtn child node.
        /// Call this inside a Synchronized context.  The node stop
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void closeBtn_stop()
        {
            Log.Info("Sending event closeBtn stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
        }

        /// <summary>Syncs if necessary and send the event to the closeBtn child node.
        /// Call this outside a Synchronized context.</summary>
        public void closeBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }

        /// <summary>Send the event to the okBtn child node.
        /// Call this inside a Synchronized context.  The node play
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void okBtn_play()
        {
            Log.Info("Sending event okBtn play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        /// <summary>Syncs if necessary and send the event to the okBtn child node.
        /// Call this outside a Synchronized context.</summary>
        public void okBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }

        /// <summary>Send the event to the okBtn child node.
        /// Call this inside a Synchronized context.  The node stop
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void okBtn_stop()
        {
            Log.Info("Sending event okBtn stop");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
        }

        /// <summary>Syncs if necessary and send the event to the okBtn child node.
        /// Call this outside a Synchronized context.</summary>
        public void okBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn stop");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }

        /// <summary>Called when the _closeBtn is clicked.</summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            // The field is checked for null because an event with no subscribers is null and
            // invoking it would throw; a click with no listeners is only logged.
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>Called when the _okBtn is clicked.</summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }


        /// <summary>Releases the unmanaged resources and
        /// disposes of the managed resources used.</summary>
        /// <param name="disposing">If true, called from Dispose(), otherwise its
        /// called from the finalizer.</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The fields are null when construction threw before lookup finished, so each
            // unsubscribe is guarded.
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnokBtnClicked;
            // Handlers are detached before the base dispose so a click during teardown cannot
            // reach this view.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The logger is a static field, so it is shared by every instance and by derived views.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVPopupschallengeStartPopupViewBase");
    }
}
