using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// View over a loaded popup scene. It finds the tooltip area, its PaytableTouch node and six
    /// choice buttons, each with its own MGAP_holder child. Construction throws
    /// ViewVerificationException if any of them is missing, so a built instance always has every
    /// field set.
    /// </summary>
    public class PopupsPaymentPageMGAPViewBase : Node
    {
        /// <summary>
        /// Every node field below is set only by InitializeComponent, from the node passed to the
        /// constructor, and is never reassigned.
        /// </summary>
        protected Node         _root;
        protected Node         _mGAP_tooltips;
        protected Node         _paytableTouch;
        protected ButtonNode   _mGAP_btn_5;
        protected Node         _mGAP_btn_5MGAP_holder;
        protected ButtonNode   _mGAP_btn_4;
        protected Node         _mGAP_btn_4MGAP_holder;
        protected ButtonNode   _mGAP_btn_3;
        protected Node         _mGAP_btn_3MGAP_holder;
        protected ButtonNode   _mGAP_btn_2;
        protected Node         _mGAP_btn_2MGAP_holder;
        protected ButtonNode   _mGAP_btn_1;
        protected Node         _mGAP_btn_1MGAP_holder;
        protected ButtonNode   _mGAP_btn_0;
        protected Node         _mGAP_btn_0MGAP_holder;

        /// <summary>
        /// SceneRoot is the node passed to the constructor, not this wrapper. State events go to
        /// the children's state machines, not to this node.
        /// </summary>
        public Node SceneRoot => _root;
        public Node MGAP_tooltips => _mGAP_tooltips;
        public Node PaytableTouch => _paytableTouch;
        public ButtonNode MGAP_btn_5 => _mGAP_btn_5;
        public Node MGAP_btn_5MGAP_holder => _mGAP_btn_5MGAP_holder;
        public ButtonNode MGAP_btn_4 => _mGAP_btn_4;
        public Node MGAP_btn_4MGAP_holder => _mGAP_btn_4MGAP_holder;
        public ButtonNode MGAP_btn_3 => _mGAP_btn_3;
        public Node MGAP_btn_3MGAP_holder => _mGAP_btn_3MGAP_holder;
        public ButtonNode MGAP_btn_2 => _mGAP_btn_2;
        public Node MGAP_btn_2MGAP_holder => _mGAP_btn_2MGAP_holder;
        public ButtonNode MGAP_btn_1 => _mGAP_btn_1;
        public Node MGAP_btn_1MGAP_holder => _mGAP_btn_1MGAP_holder;
        public ButtonNode MGAP_btn_0 => _mGAP_btn_0;
        public Node MGAP_btn_0MGAP_holder => _mGAP_btn_0MGAP_holder;

        /// <summary>
        /// Raised from the matching button's Clicked handler, after a log line. It has no
        /// arguments, so a subscriber that serves several buttons has to subscribe to each event
        /// separately.
        /// </summary>
        public event Action MGAP_btn_5Clicked;
        public event Action MGAP_btn_4Clicked;
        public event Action MGAP_btn_3Clicked;
        public event Action MGAP_btn_2Clicked;
        public event Action MGAP_btn_1Clicked;
        public event Action MGAP_btn_0Clicked;

        /// <summary>
        /// One static logger shared by every instance, so log lines from two open popups cannot be
        /// told apart by logger name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPageMGAPViewBase");

        /// <summary>
        /// root must not be null; root.Game and root.ContentManager are read before any check. The
        /// order matters: root is adopted as a child before the lookups run, so if a lookup throws,
        /// root has already been attached to this node.
        /// </summary>
        public PopupsPaymentPageMGAPViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // The bounding rectangle is copied once here. Later changes to root's rectangle are
            // not mirrored onto this node by anything in this class.
            Log.Trace("Constructor");
            // Initialize bounding rectangle
            BoundingRect = root.BoundingRect;

            // Adopt initialized view
            AddChild(root);
            // This throws on the first missing node. Handlers are only attached after every lookup
            // succeeds, so a failed construction leaves no Clicked subscriptions behind.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds tracing. Anything a subclass does on initialize should still call this base so
        /// the log line appears.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Only adds tracing. Click subscriptions are not removed here; that happens in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The lookups are scoped. PaytableTouch is searched only under MGAP_tooltips, and each
        /// MGAP_holder only under its own button. Six buttons share the child name MGAP_holder, so
        /// searching it from _root would return the same node for all of them. BfSearch is
        /// breadth-first, so if a name appears more than once in a subtree, the shallowest match
        /// wins. Each lookup depends on the one before it, so the parent check must stay ahead of
        /// the child search. Otherwise a missing parent would surface as a NullReferenceException
        /// instead of a message naming the field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _mGAP_tooltips = _root.BfSearch<Node>("MGAP_tooltips");
            if (_mGAP_tooltips == null) throw new ViewVerificationException("Can not find field _mGAP_tooltips");
            _paytableTouch = _mGAP_tooltips.BfSearch<Node>("PaytableTouch");
            if (_paytableTouch == null) throw new ViewVerificationException("Can not find field _paytableTouch");
            _mGAP_btn_5 = _root.BfSearch<ButtonNode>("MGAP_btn_5");
            if (_mGAP_btn_5 == null) throw new ViewVerificationException("Can not find field _mGAP_btn_5");
            _mGAP_btn_5MGAP_holder = _mGAP_btn_5.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_5MGAP_holder == null) throw new ViewVerificationException("Can not find field _mGAP_btn_5MGAP_holder");
            _mGAP_btn_4 = _root.BfSearch<ButtonNode>("MGAP_btn_4");
            if (_mGAP_btn_4 == null) throw new ViewVerificationException("Can not find field _mGAP_btn_4");
            _mGAP_btn_4MGAP_holder = _mGAP_btn_4.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_4MGAP_holder == null) throw new ViewVerificationException("Can not find field _mGAP_btn_4MGAP_holder");
            _mGAP_btn_3 = _root.BfSearch<ButtonNode>("MGAP_btn_3");
            if (_mGAP_btn_3 == null) throw new ViewVerificationException("Can not find field _mGAP_btn_3");
            _mGAP_btn_3MGAP_holder = _mGAP_btn_3.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_3MGAP_holder == null) throw new ViewVerificationException("Can not find field _mGAP_btn_3MGAP_holder");
            _mGAP_btn_2 = _root.BfSearch<ButtonNode>("MGAP_btn_2");
            if (_mGAP_btn_2 == null) throw new ViewVerificationException("Can not find field _mGAP_btn_2");
            _mGAP_btn_2MGAP_holder = _mGAP_btn_2.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_2MGAP_holder == null) throw new ViewVerificationException("Can not find field _mGAP_btn_2MGAP_holder");
            _mGAP_btn_1 = _root.BfSearch<ButtonNode>("MGAP_btn_1");
            if (_mGAP_btn_1 == null) throw new ViewVerificationException("Can not find field _mGAP_btn_1");
            _mGAP_btn_1MGAP_holder = _mGAP_btn_1.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_1MGAP_holder == null) throw new ViewVerificationException("Can not find field _mGAP_btn_1MGAP_holder");
            _mGAP_btn_0 = _root.BfSearch<ButtonNode>("MGAP_btn_0");
            if (_mGAP_btn_0 == null) throw new ViewVerificationException("Can not find field _mGAP_btn_0");
            _mGAP_btn_0MGAP_holder = _mGAP_btn_0.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_0MGAP_holder == null) throw new ViewVerificationException("Can not find field _mGAP_btn_0MGAP_holder");

            _mGAP_btn_5.Clicked += OnMGAP_btn_5Clicked;
            _mGAP_btn_4.Clicked += OnMGAP_btn_4Clicked;
            _mGAP_btn_3.Clicked += OnMGAP_btn_3Clicked;
            _mGAP_btn_2.Clicked += OnMGAP_btn_2Clicked;
            _mGAP_btn_1.Clicked += OnMGAP_btn_1Clicked;
            _mGAP_btn_0.Clicked += OnMGAP_btn_0Clicked;
        }

        /// <summary>
        /// Send the MGAP_tooltip_4 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_4()
        {
            // Logged before queueing, so the log shows the request even if the queued action never
            // runs.
            Log.Info("Sending event MGAP_tooltips MGAP_tooltip_4");
            // The event is handed to ContextMarshaller together with Game. The field is read
            // inside the lambda when it runs, not when this method is called. Every MarshalAsync
            // sender in this class follows this pattern.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_4")));
        }

        /// <summary>
        /// Send the MGAP_tooltip_4 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_4_Sync(bool marshal = true)
        {
            // With marshal true, the send goes through ContextMarshaller.Marshal. With marshal
            // false, the state machine is called directly on the caller's thread with no log line.
            // Use false only when the caller is already on the game's context, for example from
            // inside another marshalled action or a state callback.
            if (marshal)
            {
                Log.Info("Sending event MGAP_tooltips MGAP_tooltip_4");
                ContextMarshaller.Marshal(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_4")));
            }
            else
            {
                // Unlogged path. The shown code does no thread check here, so calling it from
                // another thread reaches the state machine without marshalling.
                _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_4"));
            }
        }

        /// <summary>
        /// Send the MGAP_tooltip_5 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_5()
        {
            Log.Info("Sending event MGAP_tooltips MGAP_tooltip_5");
            // Same as tooltip_4. Only the event string differs, and it must match a transition
            // name in the tooltip state machine exactly, including case.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_5")));
        }

        /// <summary>
        /// Send the MGAP_tooltip_5 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_tooltips MGAP_tooltip_5");
                ContextMarshaller.Marshal(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_5")));
            }
            else
            {
                _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_5"));
            }
        }

        /// <summary>
        /// Send the MGAP_tooltip_0 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_0()
        {
            Log.Info("Sending event MGAP_tooltips MGAP_tooltip_0");
            // Tooltip events are plain strings. A misspelled name compiles fine and simply fails
            // to reach any transition.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_0")));
        }

        /// <summary>
        /// Send the MGAP_tooltip_0 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_tooltips MGAP_tooltip_0");
                ContextMarshaller.Marshal(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_0")));
            }
            else
            {
                _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_0"));
            }
        }

        /// <summary>
        /// Send the MGAP_tooltip_1 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_1()
        {
            Log.Info("Sending event MGAP_tooltips MGAP_tooltip_1");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_1")));
        }

        /// <summary>
        /// Send the MGAP_tooltip_1 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_tooltips MGAP_tooltip_1");
                ContextMarshaller.Marshal(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_1")));
            }
            else
            {
                _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_1"));
            }
        }

        /// <summary>
        /// Send the MGAP_tooltip_2 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_2()
        {
            Log.Info("Sending event MGAP_tooltips MGAP_tooltip_2");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_2")));
        }

        /// <summary>
        /// Send the MGAP_tooltip_2 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_tooltips MGAP_tooltip_2");
                ContextMarshaller.Marshal(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_2")));
            }
            else
            {
                _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_2"));
            }
        }

        /// <summary>
        /// Send the MGAP_tooltip_3 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_3()
        {
            Log.Info("Sending event MGAP_tooltips MGAP_tooltip_3");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_3")));
        }

        /// <summary>
        /// Send the MGAP_tooltip_3 string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_tooltips MGAP_tooltip_3");
                ContextMarshaller.Marshal(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_3")));
            }
            else
            {
                _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_3"));
            }
        }

        /// <summary>
        /// Send the MGAP_tooltip_off string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_off()
        {
            Log.Info("Sending event MGAP_tooltips MGAP_tooltip_off");
            // MGAP_tooltip_off goes to the same MGAP_tooltips state machine as the numbered
            // tooltips. Whether it clears a tooltip depends on that machine's transitions.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_off")));
        }

        /// <summary>
        /// Send the MGAP_tooltip_off string event to the MGAP_tooltips state machine
        /// </summary>
        public void MGAP_tooltips_MGAP_tooltip_off_Sync(bool marshal = true)
        {
            // Same marshal rule as the other _Sync senders. False skips both logging and
            // ContextMarshaller.
            if (marshal)
            {
                Log.Info("Sending event MGAP_tooltips MGAP_tooltip_off");
                ContextMarshaller.Marshal(Game, () => _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_off")));
            }
            else
            {
                _mGAP_tooltips.StateMachine.SendEvent(new ParamEvent<string>("MGAP_tooltip_off"));
            }
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_5 state machine
        /// </summary>
        public void MGAP_btn_5_MGAP_show()
        {
            Log.Info("Sending event MGAP_btn_5 MGAP_show");
            // Button state events go to the button node's own state machine, not to its
            // MGAP_holder child. The same four strings, MGAP_show, MGAP_hide, hover and up, are
            // used for all six buttons.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_5 state machine
        /// </summary>
        public void MGAP_btn_5_MGAP_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_5 MGAP_show");
                // Sync variant of show. Marshal is used here where the async variant uses
                // MarshalAsync; the lambda and the target are identical.
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
            }
            else
            {
                _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show"));
            }
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_5 state machine
        /// </summary>
        public void MGAP_btn_5_MGAP_hide()
        {
            Log.Info("Sending event MGAP_btn_5 MGAP_hide");
            // Hide only sends the string. The button's Clicked subscription stays in place, so
            // whether a hidden button can still raise MGAP_btn_5Clicked depends on the scene, not
            // on this class.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_5 state machine
        /// </summary>
        public void MGAP_btn_5_MGAP_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_5 MGAP_hide");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
            }
            else
            {
                _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide"));
            }
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_5 state machine
        /// </summary>
        public void MGAP_btn_5_hover()
        {
            Log.Info("Sending event MGAP_btn_5 hover");
            // hover and up are sent by name only. Nothing here tracks pointer state, so a caller
            // that sends hover should also send up itself, or the button stays in whatever state
            // hover leads to.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_5 state machine
        /// </summary>
        public void MGAP_btn_5_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_5 hover");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_5 state machine
        /// </summary>
        public void MGAP_btn_5_up()
        {
            Log.Info("Sending event MGAP_btn_5 up");
            // See hover above. The up event has no matching down sender in this class.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_5 state machine
        /// </summary>
        public void MGAP_btn_5_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_5 up");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _mGAP_btn_5.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_4 state machine
        /// </summary>
        public void MGAP_btn_4_MGAP_show()
        {
            Log.Info("Sending event MGAP_btn_4 MGAP_show");
            // Same as MGAP_btn_5, aimed at _mGAP_btn_4. The senders for buttons 0 to 4 differ only
            // in the field they read.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_4 state machine
        /// </summary>
        public void MGAP_btn_4_MGAP_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_4 MGAP_show");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
            }
            else
            {
                // Direct call on the caller's thread; see the marshal rule on the tooltip senders.
                _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show"));
            }
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_4 state machine
        /// </summary>
        public void MGAP_btn_4_MGAP_hide()
        {
            Log.Info("Sending event MGAP_btn_4 MGAP_hide");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_4 state machine
        /// </summary>
        public void MGAP_btn_4_MGAP_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_4 MGAP_hide");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
            }
            else
            {
                _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide"));
            }
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_4 state machine
        /// </summary>
        public void MGAP_btn_4_hover()
        {
            Log.Info("Sending event MGAP_btn_4 hover");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_4 state machine
        /// </summary>
        public void MGAP_btn_4_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_4 hover");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_4 state machine
        /// </summary>
        public void MGAP_btn_4_up()
        {
            Log.Info("Sending event MGAP_btn_4 up");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_4 state machine
        /// </summary>
        public void MGAP_btn_4_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_4 up");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _mGAP_btn_4.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_3 state machine
        /// </summary>
        public void MGAP_btn_3_MGAP_show()
        {
            Log.Info("Sending event MGAP_btn_3 MGAP_show");
            // Same pattern for button 3.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_3 state machine
        /// </summary>
        public void MGAP_btn_3_MGAP_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_3 MGAP_show");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
            }
            else
            {
                _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show"));
            }
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_3 state machine
        /// </summary>
        public void MGAP_btn_3_MGAP_hide()
        {
            Log.Info("Sending event MGAP_btn_3 MGAP_hide");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_3 state machine
        /// </summary>
        public void MGAP_btn_3_MGAP_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_3 MGAP_hide");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
            }
            else
            {
                _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide"));
            }
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_3 state machine
        /// </summary>
        public void MGAP_btn_3_hover()
        {
            Log.Info("Sending event MGAP_btn_3 hover");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_3 state machine
        /// </summary>
        public void MGAP_btn_3_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_3 hover");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_3 state machine
        /// </summary>
        public void MGAP_btn_3_up()
        {
            Log.Info("Sending event MGAP_btn_3 up");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_3 state machine
        /// </summary>
        public void MGAP_btn_3_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_3 up");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _mGAP_btn_3.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_2 state machine
        /// </summary>
        public void MGAP_btn_2_MGAP_show()
        {
            Log.Info("Sending event MGAP_btn_2 MGAP_show");
            // Same pattern for button 2.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_2 state machine
        /// </summary>
        public void MGAP_btn_2_MGAP_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_2 MGAP_show");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
            }
            else
            {
                _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show"));
            }
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_2 state machine
        /// </summary>
        public void MGAP_btn_2_MGAP_hide()
        {
            Log.Info("Sending event MGAP_btn_2 MGAP_hide");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_2 state machine
        /// </summary>
        public void MGAP_btn_2_MGAP_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_2 MGAP_hide");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
            }
            else
            {
                _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide"));
            }
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_2 state machine
        /// </summary>
        public void MGAP_btn_2_hover()
        {
            Log.Info("Sending event MGAP_btn_2 hover");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_2 state machine
        /// </summary>
        public void MGAP_btn_2_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_2 hover");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_2 state machine
        /// </summary>
        public void MGAP_btn_2_up()
        {
            Log.Info("Sending event MGAP_btn_2 up");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_2 state machine
        /// </summary>
        public void MGAP_btn_2_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_2 up");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _mGAP_btn_2.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_1 state machine
        /// </summary>
        public void MGAP_btn_1_MGAP_show()
        {
            Log.Info("Sending event MGAP_btn_1 MGAP_show");
            // Same pattern for button 1.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_1 state machine
        /// </summary>
        public void MGAP_btn_1_MGAP_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_1 MGAP_show");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
            }
            else
            {
                _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show"));
            }
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_1 state machine
        /// </summary>
        public void MGAP_btn_1_MGAP_hide()
        {
            Log.Info("Sending event MGAP_btn_1 MGAP_hide");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_1 state machine
        /// </summary>
        public void MGAP_btn_1_MGAP_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_1 MGAP_hide");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
            }
            else
            {
                _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide"));
            }
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_1 state machine
        /// </summary>
        public void MGAP_btn_1_hover()
        {
            Log.Info("Sending event MGAP_btn_1 hover");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_1 state machine
        /// </summary>
        public void MGAP_btn_1_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_1 hover");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_1 state machine
        /// </summary>
        public void MGAP_btn_1_up()
        {
            Log.Info("Sending event MGAP_btn_1 up");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_1 state machine
        /// </summary>
        public void MGAP_btn_1_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_1 up");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _mGAP_btn_1.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_0 state machine
        /// </summary>
        public void MGAP_btn_0_MGAP_show()
        {
            Log.Info("Sending event MGAP_btn_0 MGAP_show");
            // Same pattern for button 0.
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
        }

        /// <summary>
        /// Send the MGAP_show string event to the MGAP_btn_0 state machine
        /// </summary>
        public void MGAP_btn_0_MGAP_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_0 MGAP_show");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show")));
            }
            else
            {
                _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("MGAP_show"));
            }
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_0 state machine
        /// </summary>
        public void MGAP_btn_0_MGAP_hide()
        {
            Log.Info("Sending event MGAP_btn_0 MGAP_hide");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
        }

        /// <summary>
        /// Send the MGAP_hide string event to the MGAP_btn_0 state machine
        /// </summary>
        public void MGAP_btn_0_MGAP_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_0 MGAP_hide");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide")));
            }
            else
            {
                _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("MGAP_hide"));
            }
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_0 state machine
        /// </summary>
        public void MGAP_btn_0_hover()
        {
            Log.Info("Sending event MGAP_btn_0 hover");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        /// <summary>
        /// Send the hover string event to the MGAP_btn_0 state machine
        /// </summary>
        public void MGAP_btn_0_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_0 hover");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_0 state machine
        /// </summary>
        public void MGAP_btn_0_up()
        {
            Log.Info("Sending event MGAP_btn_0 up");
            ContextMarshaller.MarshalAsync(Game, () => _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Send the up string event to the MGAP_btn_0 state machine
        /// </summary>
        public void MGAP_btn_0_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MGAP_btn_0 up");
                ContextMarshaller.Marshal(Game, () => _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _mGAP_btn_0.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Subscribed to _mGAP_btn_5.Clicked in InitializeComponent. An override that skips the
        /// base call stops both the log line and the public MGAP_btn_5Clicked event.
        /// </summary>
        protected virtual void OnMGAP_btn_5Clicked()
        {
            Log.Info("MGAP_btn_5Clicked");
            // The null check covers the case where nothing has subscribed. The event field is read
            // twice, so a handler removed on another thread between the check and the call is
            // still a race. The events are only raised from button handlers, so this matters only
            // if subscribers change off the game context.
            if (MGAP_btn_5Clicked != null)
            {
                // Handlers run synchronously inside the button's Clicked dispatch. An exception
                // thrown by a subscriber propagates back into the button.
                MGAP_btn_5Clicked();
            }
        }

        /// <summary>
        /// Same contract as OnMGAP_btn_5Clicked, for button 4.
        /// </summary>
        protected virtual void OnMGAP_btn_4Clicked()
        {
            Log.Info("MGAP_btn_4Clicked");
            if (MGAP_btn_4Clicked != null)
            {
                MGAP_btn_4Clicked();
            }
        }

        /// <summary>
        /// Same contract, for button 3.
        /// </summary>
        protected virtual void OnMGAP_btn_3Clicked()
        {
            Log.Info("MGAP_btn_3Clicked");
            if (MGAP_btn_3Clicked != null)
            {
                MGAP_btn_3Clicked();
            }
        }

        /// <summary>
        /// Same contract, for button 2.
        /// </summary>
        protected virtual void OnMGAP_btn_2Clicked()
        {
            Log.Info("MGAP_btn_2Clicked");
            if (MGAP_btn_2Clicked != null)
            {
                MGAP_btn_2Clicked();
            }
        }

        /// <summary>
        /// Same contract, for button 1.
        /// </summary>
        protected virtual void OnMGAP_btn_1Clicked()
        {
            Log.Info("MGAP_btn_1Clicked");
            if (MGAP_btn_1Clicked != null)
            {
                MGAP_btn_1Clicked();
            }
        }

        /// <summary>
        /// Same contract, for button 0.
        /// </summary>
        protected virtual void OnMGAP_btn_0Clicked()
        {
            Log.Info("MGAP_btn_0Clicked");
            if (MGAP_btn_0Clicked != null)
            {
                MGAP_btn_0Clicked();
            }
        }

        /// <summary>
        /// Runs whether disposing is true or false, and unsubscribes in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks matter when construction threw partway through InitializeComponent:
            // buttons after the failing lookup are still null, and none of the handlers were
            // attached. Removing a handler that was never added is harmless for C# events.
            if (_mGAP_btn_5 != null) _mGAP_btn_5.Clicked -= OnMGAP_btn_5Clicked;
            if (_mGAP_btn_4 != null) _mGAP_btn_4.Clicked -= OnMGAP_btn_4Clicked;
            if (_mGAP_btn_3 != null) _mGAP_btn_3.Clicked -= OnMGAP_btn_3Clicked;
            if (_mGAP_btn_2 != null) _mGAP_btn_2.Clicked -= OnMGAP_btn_2Clicked;
            if (_mGAP_btn_1 != null) _mGAP_btn_1.Clicked -= OnMGAP_btn_1Clicked;
            if (_mGAP_btn_0 != null) _mGAP_btn_0.Clicked -= OnMGAP_btn_0Clicked;

            // Unsubscribing happens before base.Dispose, so no click can reach this view while the
            // base tears down the adopted root and its children.
            base.Dispose(disposing);
        }
    }
}
