/*
 * Wraps a scene node and resolves three named descendants at construction: a BitmapTextNode
 * "amount", and the nodes "textItemStates" and "chip_type". The constructor fails with
 * ViewVerificationException if any of them is missing. Callers read Amount directly and drive the
 * two state machines through paired methods: two events for textItemStates ("text_off",
 * "main_text_on") and five for chip_type ("CHIP_1" to "CHIP_5"). Each plain method logs and queues
 * the send through ContextMarshaller.MarshalAsync on the wrapper's Game. Each _Sync method uses
 * ContextMarshaller.Marshal, or sends directly from the caller when marshal is false.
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

    public class HalloweenHlItemshalloween_hl_chips_po_itemViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Found with BfSearch&lt;BitmapTextNode&gt;, so a node named "amount" counts only if that
        /// search returns it as a BitmapTextNode. It is only exposed through Amount and no method
        /// here writes to it.
        /// </summary>
        protected BitmapTextNode _amount;
        /// <summary>
        /// Target of the text_off and main_text_on methods; non-null once construction succeeds.
        /// </summary>
        protected Node _textItemStates;
        /// <summary>
        /// Target of the five CHIP_n methods; non-null once construction succeeds.
        /// </summary>
        protected Node _chip_type;

        #region Properties
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public BitmapTextNode Amount
        {
            get
            {
                return _amount;
            }
        }

        public Node TextItemStates
        {
            get
            {
                return _textItemStates;
            }
        }

        public Node Chip_type
        {
            get
            {
                return _chip_type;
            }
        }
        #endregion

        /// <summary>
        /// A null root throws NullReferenceException in the base call. If any lookup fails, the
        /// ViewVerificationException leaves the constructor after AddChild has already run, and no
        /// instance is returned.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_po_itemViewBase (Node root) : base (root.Game, root.ContentManager)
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
        /// Lookups run in the order amount, textItemStates, chip_type, and each is checked right
        /// after its search. For example, if "amount" is found but "textItemStates" is not, the
        /// exception names _textItemStates and chip_type is never searched. A normal return
        /// therefore means all three fields are non-null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _textItemStates = _root.BfSearch<Node>("textItemStates");
            if (_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
        }


#region FSM_methods

        /// <summary>
        /// The lambda reads _textItemStates when it runs, not when it is queued, so it targets the
        /// field's value at that moment.
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _textItemStates.StateMachine.SendEvent(new ParamEvent<String>("text_off")));
        }

        /// <summary>
        /// marshal defaults to true, so a call with no argument goes through
        /// ContextMarshaller.Marshal rather than MarshalAsync.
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
                // Direct path: the event is sent in the caller's context, with no
                // ContextMarshaller call and no log line.
                _textItemStates.StateMachine.SendEvent(new ParamEvent<String>("text_off"));
            }
        }

        /// <summary>
        /// Same shape as textItemStates_text_off, sending "main_text_on" to the same state machine.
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

        /// <summary>
        /// Sends "CHIP_3" to _chip_type's state machine. The event names are plain strings, so the
        /// compiler does not check them against the states the chip_type node defines.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_3")));
        }

        /// <summary>
        /// Marshalled or direct depending on marshal, as in the textItemStates _Sync methods. Only
        /// the marshalled path logs.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");

                ContextMarshaller.Marshal(
                    Game,
                    () => _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_3")));
            }
            else
            {
                // Unmarshalled send: runs in the caller's context and writes no log line.
                _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_3"));
            }
        }

        /// <summary>
        /// Same as chip_type_CHIP_3 with the event name "CHIP_2".
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_2")));
        }

        /// <summary>
        /// The _Sync twin of chip_type_CHIP_2. With marshal true it goes through
        /// ContextMarshaller.Marshal; with false it calls SendEvent directly.
        /// </summary>
        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");

                ContextMarshaller.Marshal(
                    Game,
                    () => _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_2"));
            }
        }

        /// <summary>
        /// Sends "CHIP_5". The chip methods do not follow numeric order, so look them up by name.
        /// </summary>
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_5")));
        }

        /// <summary>
        /// The _Sync twin of chip_type_CHIP_5, with the same marshalled and direct paths.
        /// </summary>
        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");

                ContextMarshaller.Marshal(
                    Game,
                    () => _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_5"));
            }
        }

        /// <summary>
        /// Sends "CHIP_4" through MarshalAsync, like the other chip methods.
        /// </summary>
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_4")));
        }

        /// <summary>
        /// The _Sync twin of chip_type_CHIP_4.
        /// </summary>
        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");

                ContextMarshaller.Marshal(
                    Game,
                    () => _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_4"));
            }
        }

        /// <summary>
        /// Sends "CHIP_1", completing the five chip_type events.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");

            ContextMarshaller.MarshalAsync(
                Game,
                () => _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_1")));
        }

        /// <summary>
        /// The _Sync twin of chip_type_CHIP_1. Only the marshalled path logs.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");

                ContextMarshaller.Marshal(
                    Game,
                    () => _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<String>("CHIP_1"));
            }
        }
        #endregion

        /// <summary>
        /// Created once when the type is initialized, so it is ready for the constructor's Trace
        /// call and for the Info lines the FSM methods write.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_po_itemViewBase");
    }
} // namespace Solrivex.FeaturePlugins.Halloween.BaseViews
#pragma warning restore 169, 414, 1591
