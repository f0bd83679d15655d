/*
 * Wraps an already-built scene root in a view: the constructor copies the root's bounds, adds it
 * as a child, then looks up the named child nodes and fails at once if any is missing. The found
 * nodes are exposed through read-only properties. State-control methods send string events
 * ("show", "hide", "indicator_show", "indicator_hide") to the state machines of the Modes and
 * indicator nodes. The chat button's Clicked event is forwarded as chatBtnClicked, and Dispose
 * unhooks that handler.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    #region View Base

    /// <summary>
    /// Built only from a root that has a Modes node with an indicator/indicator_text chain and a
    /// chatBtn below it; any other tree makes the constructor throw.
    /// </summary>
    public class LobbyChatBtnViewBase : Node
    {
        // logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyChatBtnViewBase");

        // field nodes
        protected Node _root;
        /// <summary>
        /// Each of these is set once in InitializeComponent, so all are non-null after the
        /// constructor succeeds.
        /// </summary>
        protected Node _modes;
        protected Node _indicator;
        protected BitmapTextNode _indicator_text;
        protected ButtonNode _chatBtn;


        // scene nodes
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node Indicator { get { return _indicator; } }
        public BitmapTextNode Indicator_text { get { return _indicator_text; } }
        public ButtonNode ChatBtn { get { return _chatBtn; } }


        // view scene instanciation
        public LobbyChatBtnViewBase(Node root) :base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied from root before the root is added, so this view covers the
            // same area as the scene it wraps.
            BoundingRect = root.BoundingRect;

            // initialize base members
            AddChild(root);

            // initialize view components
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // call base
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // call base
            base.OnDeinitialize();

        }

        /// <summary>
        /// Each search starts from the node found before it: indicator and chatBtn are searched
        /// under Modes, and indicator_text under indicator. Moving a node elsewhere in the tree
        /// makes its lookup fail with ViewVerificationException. The Clicked handler is attached
        /// only after every lookup has succeeded.
        /// </summary>
        void InitializeComponent(Node root)
        {
            // init field nodes
            _root = root;


                _modes = _root.BfSearch<Node>("Modes");
                if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

                _indicator = _modes.BfSearch<Node>("indicator");
                if (_indicator == null) throw new ViewVerificationException("Can not find field _indicator");

                    _indicator_text = _indicator.BfSearch<BitmapTextNode>("indicator_text");
                    if (_indicator_text == null) throw new ViewVerificationException("Can not find field _indicator_text");

                _chatBtn = _modes.BfSearch<ButtonNode>("chatBtn");
                if (_chatBtn == null) throw new ViewVerificationException("Can not find field _chatBtn");

            _chatBtn.Clicked += OnchatBtnClicked;

        }

        // --- State Controls


            public void Modes_show()
            {
                Log.Info("Sending event Modes show");

                // Runs the event send through ContextMarshaller.MarshalAsync with Game, unlike the
                // _Sync variant, which calls Marshal.
                ContextMarshaller.MarshalAsync(Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
        
            /// <summary>
            /// With marshal true the send goes through ContextMarshaller.Marshal. With marshal
            /// false it runs directly on the calling thread and skips the log line.
            /// </summary>
            public void Modes_show_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes show");

                    ContextMarshaller.Marshal(Game, () => {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                    });
                } 
                else
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                }

            }

            public void Modes_hide()
            {
                Log.Info("Sending event Modes hide");

                ContextMarshaller.MarshalAsync(Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
        
            public void Modes_hide_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes hide");

                    ContextMarshaller.Marshal(Game, () => {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    });
                } 
                else
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }

            }

            /// <summary>
            /// Targets the indicator node's own state machine, not Modes, with the event name
            /// "indicator_show".
            /// </summary>
            public void indicator_indicator_show()
            {
                Log.Info("Sending event indicator indicator_show");

                ContextMarshaller.MarshalAsync(Game, () => {
                    _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
                });
            }
        
            public void indicator_indicator_show_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event indicator indicator_show");

                    ContextMarshaller.Marshal(Game, () => {
                        _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
                    });
                } 
                else
                {
                    _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
                }

            }

            public void indicator_indicator_hide()
            {
                Log.Info("Sending event indicator indicator_hide");

                ContextMarshaller.MarshalAsync(Game, () => {
                    _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
                });
            }
        
            /// <summary>
            /// Same pattern as the other _Sync methods: marshal false sends "indicator_hide"
            /// directly and writes no log.
            /// </summary>
            public void indicator_indicator_hide_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event indicator indicator_hide");

                    ContextMarshaller.Marshal(Game, () => {
                        _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
                    });
                } 
                else
                {
                    _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
                }

            }


        // --- Events
        public event Action chatBtnClicked;


        // ---- Event handlers
        protected virtual void OnchatBtnClicked()
        {
            Log.Info("chatBtnClicked");

            // With no subscribers the event field is null, and invoking it would throw
            // NullReferenceException. A click with no listener is only logged.
            if (chatBtnClicked != null)
            {
                chatBtnClicked();
            }
        }


        /// <summary>
        /// The null check covers the case where _chatBtn was never assigned because a lookup
        /// failed. The handler is removed before base.Dispose so the button no longer calls into
        /// this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // unregister UIEvents event handlers
            if (_chatBtn != null) _chatBtn.Clicked -= OnchatBtnClicked;

            // base.Dispose
            base.Dispose(disposing);
        }
    }
    #endregion
}
