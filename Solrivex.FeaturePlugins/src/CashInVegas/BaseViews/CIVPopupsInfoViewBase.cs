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
    /// Base view for the paged info popup. The back, next and close buttons and the page node must
    /// all sit under a node named "Modes", or construction throws ViewVerificationException.
    /// </summary>
    public class CIVPopupsInfoViewBase : Node
    {
        /// <summary>Protected field for the SceneRoot property.</summary>
        protected Node _root;

        /// <summary>Protected field for the Modes property.</summary>
        protected Node _modes;

        /// <summary>Occurs when _back is clicked.</summary>
        public event Action backClicked;

        /// <summary>Protected field for the Back property.</summary>
        protected ButtonNode _back;

        /// <summary>Occurs when _next is clicked.</summary>
        public event Action nextClicked;

        /// <summary>Protected field for the Next property.</summary>
        protected ButtonNode _next;

        /// <summary>Occurs when _closeBtn is clicked.</summary>
        public event Action closeBtnClicked;

        /// <summary>Protected field for the CloseBtn property.</summary>
        protected ButtonNode _closeBtn;

        /// <summary>Protected field for the Page property.</summary>
        protected Node _page;
        /// <summary>Gets the SceneRoot child node.</summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>Gets the Modes child node.</summary>
        public Node Modes { get { return _modes; } }

        /// <summary>Gets the Back child node.</summary>
        public ButtonNode Back { get { return _back; } }

        /// <summary>Gets the Next child node.</summary>
        public ButtonNode Next { get { return _next; } }

        /// <summary>Gets the CloseBtn child node.</summary>
        public ButtonNode CloseBtn { get { return _closeBtn; } }

        /// <summary>Gets the Page child node.</summary>
        public Node Page { get { return _page; } }


        /// <summary>Called by an inheriting view's constructor to initialize the
        /// state machine and child nodes.</summary>
        /// <param name="root">The scene root node.</param>
        public CIVPopupsInfoViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The view copies the root's bounds first, so its hit area and layout match the
            // wrapped scene.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookup, so the child nodes found below are already
            // part of this view's tree.
            AddChild(root);

            // This runs after AddChild so that a failed lookup throws with the root already
            // attached; the object is never returned to the caller.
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
            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null)
                throw new ViewVerificationException("Can not find field _back");
            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null)
                throw new ViewVerificationException("Can not find field _next");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _page = _modes.BfSearch<Node>("page");
            if (_page == null)
                throw new ViewVerificationException("Can not find field _page");

            // Handle events from buttons
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
            _closeBtn.Clicked += OncloseBtnClicked;

        }

        /// <summary>Send the event to the Modes child node.
        /// Call this inside a Synchronized context.  The node hide
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            // This call is asynchronous, so a "show" sent right after it is queued behind it on
            // the game context and runs second.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>Syncs if necessary and send the event to the Modes child node.
        /// Call this outside a Synchronized context.</summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // With marshal false the send runs on the calling thread. It must already be the game
            // context, because nothing here switches threads.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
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

        /// <summary>Send the event to the back child node.
        /// Call this inside a Synchronized context.  The node up
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            // The "up" and "dis" event names must match the state names in the button's state
            // machine. Paging code would send "dis" to back on the first page and to next on the
            // last, then "up" to restore them.
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>Syncs if necessary and send the event to the back child node.
        /// Call this outside a Synchronized context.</summary>
        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                // This call blocks until the game context runs the send, so never call it from
                // that context or from a handler it runs.
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>Send the event to the back child node.
        /// Call this inside a Synchronized context.  The node dis
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>Syncs if necessary and send the event to the back child node.
        /// Call this outside a Synchronized context.</summary>
        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>Send the event to the next child node.
        /// Call this inside a Synchronized context.  The node dis
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>Syncs if necessary and send the event to the next child node.
        /// Call this outside a Synchronized context.</summary>
        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>Send the event to the next child node.
        /// Call this inside a Synchronized context.  The node up
        /// method must not try to call Sync to prevent deadlock.</summary>
        public void next_up()
        {
            Log.Info("Sending event next up");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>Syncs if necessary and send the event to the next child node.
        /// Call this outside a Synchronized context.</summary>
        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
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

        /// <summary>Called when the _back is clicked.</summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            // A click with no subscribers is only logged. The null check stops an empty event from
            // throwing.
            if (backClicked != null)
            {
                backClicked();
            }
        }

        /// <summary>Called when the _next is clicked.</summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            if (nextClicked != null)
            {
                nextClicked();
            }
        }

        /// <summary>Called when the _closeBtn is clicked.</summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            // The close button raises closeBtnClicked only; hiding the popup is up to the
            // subscriber, for example by calling Modes_hide.
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }


        /// <summary>Releases the unmanaged resources and
        /// disposes of the managed resources used.</summary>
        /// <param name="disposing">If true, called from Dispose(), otherwise its
        /// called from the finalizer.</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Unsubscribing is guarded because a constructor that throws partway leaves later
            // button fields null.
            if (_back != null)
                _back.Clicked -= OnbackClicked;
            if (_next != null)
                _next.Clicked -= OnnextClicked;
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            // The base dispose runs last, after all three handlers are detached, so a disposed
            // child cannot call back into this view.
            base.Dispose(disposing);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVPopupsInfoViewBase");
    }
}
