/*
 * Wraps a loaded scene root so the purchase-offer pop-up can be driven from code: it looks up the
 * pop-up's buttons and text nodes, turns button clicks into C# events, and sends string events to
 * the state machines of the Modes node and both buttons. The constructor copies the bounds, adds
 * the root as a child and then runs the lookups, which throw on the first missing node. Each state
 * event has two forms. One queues the send through ContextMarshaller.MarshalAsync. The Sync form
 * either goes through ContextMarshaller.Marshal or calls the state machine directly. Dispose
 * removes the click handlers that InitializeComponent attached.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Autofac;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    /// <summary>
    /// Base view for the purchase offer pop-up. It has close and buy buttons, price and amount
    /// text, and a holder node, all found under "Modes" of the wrapped scene root.
    /// </summary>
    public class DicePopupsPOPopupViewBase : Node
    {
        /// <summary>
        /// Set by InitializeComponent to the same node the constructor adds as a child; SceneRoot
        /// returns it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The close button, buy button, yetiHolder and amount are searched under this node, and
        /// the popup_* events go to its state machine.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Found under _buyBtn rather than _modes, so it belongs to the buy button's subtree.
        /// </summary>
        protected BitmapTextNode _priceText;
        protected Node _yetiHolder;
        protected BitmapTextNode _amount;
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public Node Modes
        {
            get
            {
                return _modes;
            }
        }
        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }
        public ButtonNode BuyBtn
        {
            get
            {
                return _buyBtn;
            }
        }
        public BitmapTextNode PriceText
        {
            get
            {
                return _priceText;
            }
        }
        public Node YetiHolder
        {
            get
            {
                return _yetiHolder;
            }
        }
        public BitmapTextNode Amount
        {
            get
            {
                return _amount;
            }
        }
        /// <summary>
        /// Raised only through OncloseBtnClicked, which is attached to the close button's Clicked
        /// event; the field is null while nothing is subscribed.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action buyBtnClicked;
        /// <summary>
        /// These name fields hold the strings that InitializeComponent searches for, but the
        /// searches use their own literals. Editing a field here does not change which node is
        /// found.
        /// </summary>
        public readonly string SceneRootName = "Root";
        public readonly string ModesName = "Modes";
        public readonly string CloseBtnName = "closeBtn";
        public readonly string BuyBtnName = "buyBtn";
        public readonly string PriceTextName = "priceText";
        public readonly string YetiHolderName = "yetiHolder";
        public readonly string AmountName = "amount";
        /// <summary>
        /// Static and shared by all instances, while the matching count field below is per
        /// instance.
        /// </summary>
        public static readonly String[] Popup0Collection = { "hide", "show", "empty" };
        /// <summary>
        /// Kept equal to Popup0Collection.Length (3). For example, "hide" put into PopupFormat
        /// gives "popup_hide".
        /// </summary>
        public readonly int Popup0Count = 3;
        /// <summary>
        /// String.Format(PopupFormat, Popup0Collection[1]) gives "popup_show", which equals
        /// PopupShowState.
        /// </summary>
        public readonly string PopupFormat = "popup_{0}";
        /// <summary>
        /// Each entry put into SoundFormat gives a button sound event, for example "play" gives
        /// "sound_play".
        /// </summary>
        public static readonly String[] Sound0Collection = { "play", "stop" };
        /// <summary>
        /// Kept equal to Sound0Collection.Length (2).
        /// </summary>
        public readonly int Sound0Count = 2;
        public readonly string SoundFormat = "sound_{0}";
        /// <summary>
        /// These values match the strings sent by the event methods below, though those methods
        /// also use literals instead of these fields.
        /// </summary>
        public readonly string PopupHideState = "popup_hide";
        public readonly string PopupShowState = "popup_show";
        public readonly string PopupEmptyState = "popup_empty";
        public readonly string SoundPlayState = "sound_play";
        public readonly string SoundStopState = "sound_stop";
        /// <summary>
        /// One static logger is shared by every instance; lifecycle steps are logged at Trace
        /// level, and sent events and clicks at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DicePopupsPOPopupViewBase>();
        /// <summary>
        /// The bounds are copied, root is attached, and then the lookups run. A missing node makes
        /// the constructor throw ViewVerificationException.
        /// </summary>
        public DicePopupsPOPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Read from root while root is still unattached, so the wrapper takes the same area as
            // the scene it wraps.
            BoundingRect = root.BoundingRect;
            // The lookups that follow search from root itself, not from this node, so adding the
            // child first does not change what they find.
            AddChild(root);
            InitializeComponent(root);
        }
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // Only adds a trace line; all initialization work is left to the base class.
            base.OnInitialize();
        }
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // Like OnInitialize, this override only logs before deferring to the base class.
            base.OnDeinitialize();
        }
        /// <summary>
        /// priceText is searched under _buyBtn, not _modes, so it must sit inside the buy button in
        /// the scene. The other nodes must be under "Modes". Clicks are wired only after all
        /// lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null)
                throw new ViewVerificationException("Can not find field _buyBtn");
            _priceText = _buyBtn.BfSearch<BitmapTextNode>("priceText");
            if (_priceText == null)
                throw new ViewVerificationException("Can not find field _priceText");
            _yetiHolder = _modes.BfSearch<Node>("yetiHolder");
            if (_yetiHolder == null)
                throw new ViewVerificationException("Can not find field _yetiHolder");
            _amount = _modes.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _closeBtn.Clicked += OncloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
        }
        /// <summary>
        /// Asynchronous: the event is queued onto the game context and this method returns at once.
        /// </summary>
        public void Modes_popup_hide()
        {
            Log.Info("Sending event Modes popup_hide");
            // The lambda reads _modes when the queued action runs, not when this method is called.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide")));
        }
        /// <summary>
        /// With marshal false, the event is sent directly on the calling thread and nothing is
        /// logged.
        /// </summary>
        public void Modes_popup_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call with no argument takes the logged, marshalled
            // path.
            if (marshal)
            {
                Log.Info("Sending event Modes popup_hide");
                // This branch differs from Modes_popup_hide only in using Marshal instead of
                // MarshalAsync.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide")));
            }
            else
            {
                // Calls the state machine directly on the caller's thread, with no logging and no
                // marshalling.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
            }
        }
        /// <summary>
        /// Follows the same pattern as Modes_popup_hide, with "popup_show" as the event.
        /// </summary>
        public void Modes_popup_show()
        {
            Log.Info("Sending event Modes popup_show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show")));
        }
        public void Modes_popup_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes popup_show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show"));
            }
        }
        /// <summary>
        /// Sends "popup_empty", the third state in Popup0Collection.
        /// </summary>
        public void Modes_popup_empty()
        {
            Log.Info("Sending event Modes popup_empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty")));
        }
        public void Modes_popup_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes popup_empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty"));
            }
        }
        /// <summary>
        /// The sound events go to the close button's own state machine, not to the Modes node.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        /// <summary>
        /// Sends "sound_stop" to the close button, the counterpart of closeBtn_sound_play.
        /// </summary>
        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// Sends the same sound events as the closeBtn methods, but to the buy button's state
        /// machine.
        /// </summary>
        public void buyBtn_sound_play()
        {
            Log.Info("Sending event buyBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        public void buyBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        public void buyBtn_sound_stop()
        {
            Log.Info("Sending event buyBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        /// <summary>
        /// Mirrors the other Sync methods: passing false skips both the log line and
        /// ContextMarshaller.
        /// </summary>
        public void buyBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// Overrides must call base, or closeBtnClicked is never raised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            // Invoking a C# event with no subscribers throws NullReferenceException, and this
            // check avoids that.
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
        /// <summary>
        /// Overrides must call base, or buyBtnClicked is never raised.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            // When nothing subscribes to buyBtnClicked, a click only produces this log line.
            Log.Info("buyBtnClicked");
            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }
        /// <summary>
        /// The fields may still be null if construction stopped partway. Handlers are removed
        /// before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            if (_buyBtn != null)
                _buyBtn.Clicked -= OnbuyBtnClicked;
            // Runs for both values of disposing; the handler removal above does not depend on that
            // flag either.
            base.Dispose(disposing);
        }
    }
}
