/*
 * Wraps an already-loaded scene subtree as a typed popup view with a close button and three
 * purchase boxes. The constructor attaches the given root as a child, and InitializeComponent then
 * finds every named node by searching down from a parent it has already found. It throws
 * ViewVerificationException at the first node it cannot find, so a constructed instance holds no
 * null node fields. Clicks from the four buttons pass through protected virtual On...Clicked
 * handlers into public Action events. In the other direction, callers drive the visuals by calling
 * the named methods, each of which sends one string event to one node's state machine, either
 * through the game's ContextMarshaller or directly.
 */
using System;
using MetroLog;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    /// <summary>
    /// Holds no layout of its own: all visuals come from the root node passed to the constructor.
    /// Subclasses can read the protected fields directly and can override the four On...Clicked
    /// handlers to change what a click does.
    /// </summary>
    public class FishingPopupsmultiplePOPopupViewBase: Pulse.Scene.Node
    {
        /// <summary>
        /// One logger shared by all instances of this type. The constructor, the lifecycle
        /// overrides and Dispose log at Trace level. State-event sends and clicks log at Info
        /// level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FishingPopupsmultiplePOPopupViewBase>();

        /// <summary>
        /// The root passed to the constructor. The constructor adds it as a child of this node, and
        /// every other field is found somewhere beneath it.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Found by the name "Modes" directly under _root. It is the search parent for _closeBtn
        /// and _poStates, and it receives the modes_hide, modes_show and modes_empty events.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// Close button found under _modes. Its Clicked event is wired to OncloseBtnClicked, and it
        /// also takes the sound_play and sound_stop events.
        /// </summary>
        protected Pulse.Scene.ButtonNode _closeBtn;
        /// <summary>
        /// Found under _modes. It is the parent the three box nodes are searched from, and it is
        /// the target of the po_box3 and po_box2 events.
        /// </summary>
        protected Pulse.Scene.Node _poStates;
        /// <summary>
        /// Start of box 2's nine fields. Every box uses the same child names ("poBadgeStates",
        /// "amount", "buyBtn" and so on), which works only because each lookup starts from that
        /// box's own node rather than from the root.
        /// </summary>
        protected Pulse.Scene.Node _box_2;
        protected Pulse.Scene.Node _box_2poBadgeStates;
        /// <summary>
        /// Text nodes like this one are only located and exposed here. Nothing in this class writes
        /// their text, so sale, coin, loyalty, amount and price text must be set by callers through
        /// the matching properties.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _box_2poBadgeStatespoSaleText;
        protected Pulse.Scene.Node _box_2coinsStates;
        protected Pulse.Scene.BitmapTextNode _box_2coinsStatescoinsText;
        protected Pulse.Scene.BitmapTextNode _box_2loyaltyTxt;
        protected Pulse.Scene.BitmapTextNode _box_2amount;
        protected Pulse.Scene.Node _box_2hook_type;
        /// <summary>
        /// Box 2's buy button. Its Clicked event is wired to Onbox_2buyBtnClicked, and it is the
        /// search parent for _box_2buyBtnpriceTxt, so the price text must sit inside the button's
        /// subtree.
        /// </summary>
        protected Pulse.Scene.ButtonNode _box_2buyBtn;
        protected Pulse.Scene.BitmapTextNode _box_2buyBtnpriceTxt;
        /// <summary>
        /// Box 1's fields match box 2's one for one. Only the box node name used in the first
        /// search differs.
        /// </summary>
        protected Pulse.Scene.Node _box_1;
        protected Pulse.Scene.Node _box_1poBadgeStates;
        protected Pulse.Scene.BitmapTextNode _box_1poBadgeStatespoSaleText;
        protected Pulse.Scene.Node _box_1coinsStates;
        protected Pulse.Scene.BitmapTextNode _box_1coinsStatescoinsText;
        protected Pulse.Scene.BitmapTextNode _box_1loyaltyTxt;
        protected Pulse.Scene.BitmapTextNode _box_1amount;
        protected Pulse.Scene.Node _box_1hook_type;
        protected Pulse.Scene.ButtonNode _box_1buyBtn;
        protected Pulse.Scene.BitmapTextNode _box_1buyBtnpriceTxt;
        /// <summary>
        /// Box 3's fields, with the same shape and the same child names as boxes 1 and 2.
        /// </summary>
        protected Pulse.Scene.Node _box_3;
        protected Pulse.Scene.Node _box_3poBadgeStates;
        protected Pulse.Scene.BitmapTextNode _box_3poBadgeStatespoSaleText;
        protected Pulse.Scene.Node _box_3coinsStates;
        protected Pulse.Scene.BitmapTextNode _box_3coinsStatescoinsText;
        protected Pulse.Scene.BitmapTextNode _box_3loyaltyTxt;
        protected Pulse.Scene.BitmapTextNode _box_3amount;
        protected Pulse.Scene.Node _box_3hook_type;
        protected Pulse.Scene.ButtonNode _box_3buyBtn;
        protected Pulse.Scene.BitmapTextNode _box_3buyBtnpriceTxt;

        /// <summary>
        /// Read-only accessors that return the field values. With no setters, the references can
        /// only change through the protected fields, from this class or a subclass.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }
        public Pulse.Scene.ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
        public Pulse.Scene.Node PoStates
        {
            get { return _poStates; }
        }
        /// <summary>
        /// The box properties return the same node instances that the event methods target. Text or
        /// state a caller sets through them therefore lands on the nodes those methods address.
        /// </summary>
        public Pulse.Scene.Node Box_2
        {
            get { return _box_2; }
        }
        public Pulse.Scene.Node Box_2poBadgeStates
        {
            get { return _box_2poBadgeStates; }
        }
        public Pulse.Scene.BitmapTextNode Box_2poBadgeStatespoSaleText
        {
            get { return _box_2poBadgeStatespoSaleText; }
        }
        public Pulse.Scene.Node Box_2coinsStates
        {
            get { return _box_2coinsStates; }
        }
        public Pulse.Scene.BitmapTextNode Box_2coinsStatescoinsText
        {
            get { return _box_2coinsStatescoinsText; }
        }
        public Pulse.Scene.BitmapTextNode Box_2loyaltyTxt
        {
            get { return _box_2loyaltyTxt; }
        }
        public Pulse.Scene.BitmapTextNode Box_2amount
        {
            get { return _box_2amount; }
        }
        public Pulse.Scene.Node Box_2hook_type
        {
            get { return _box_2hook_type; }
        }
        public Pulse.Scene.ButtonNode Box_2buyBtn
        {
            get { return _box_2buyBtn; }
        }
        public Pulse.Scene.BitmapTextNode Box_2buyBtnpriceTxt
        {
            get { return _box_2buyBtnpriceTxt; }
        }
        public Pulse.Scene.Node Box_1
        {
            get { return _box_1; }
        }
        public Pulse.Scene.Node Box_1poBadgeStates
        {
            get { return _box_1poBadgeStates; }
        }
        public Pulse.Scene.BitmapTextNode Box_1poBadgeStatespoSaleText
        {
            get { return _box_1poBadgeStatespoSaleText; }
        }
        public Pulse.Scene.Node Box_1coinsStates
        {
            get { return _box_1coinsStates; }
        }
        public Pulse.Scene.BitmapTextNode Box_1coinsStatescoinsText
        {
            get { return _box_1coinsStatescoinsText; }
        }
        public Pulse.Scene.BitmapTextNode Box_1loyaltyTxt
        {
            get { return _box_1loyaltyTxt; }
        }
        public Pulse.Scene.BitmapTextNode Box_1amount
        {
            get { return _box_1amount; }
        }
        public Pulse.Scene.Node Box_1hook_type
        {
            get { return _box_1hook_type; }
        }
        public Pulse.Scene.ButtonNode Box_1buyBtn
        {
            get { return _box_1buyBtn; }
        }
        public Pulse.Scene.BitmapTextNode Box_1buyBtnpriceTxt
        {
            get { return _box_1buyBtnpriceTxt; }
        }
        public Pulse.Scene.Node Box_3
        {
            get { return _box_3; }
        }
        public Pulse.Scene.Node Box_3poBadgeStates
        {
            get { return _box_3poBadgeStates; }
        }
        public Pulse.Scene.BitmapTextNode Box_3poBadgeStatespoSaleText
        {
            get { return _box_3poBadgeStatespoSaleText; }
        }
        public Pulse.Scene.Node Box_3coinsStates
        {
            get { return _box_3coinsStates; }
        }
        public Pulse.Scene.BitmapTextNode Box_3coinsStatescoinsText
        {
            get { return _box_3coinsStatescoinsText; }
        }
        public Pulse.Scene.BitmapTextNode Box_3loyaltyTxt
        {
            get { return _box_3loyaltyTxt; }
        }
        public Pulse.Scene.BitmapTextNode Box_3amount
        {
            get { return _box_3amount; }
        }
        public Pulse.Scene.Node Box_3hook_type
        {
            get { return _box_3hook_type; }
        }
        public Pulse.Scene.ButtonNode Box_3buyBtn
        {
            get { return _box_3buyBtn; }
        }
        public Pulse.Scene.BitmapTextNode Box_3buyBtnpriceTxt
        {
            get { return _box_3buyBtnpriceTxt; }
        }


        /// <summary>
        /// Public click events raised by the On...Clicked handlers further down. Each is null until
        /// something subscribes, and the handlers check for that before invoking.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action box_2buyBtnClicked;
        public event Action box_1buyBtnClicked;
        public event Action box_3buyBtnClicked;

        /// <summary>
        /// Game and ContentManager are read from root in the base-constructor call, so a null root
        /// throws before any logging or lookup takes place.
        /// </summary>
        public FishingPopupsmultiplePOPopupViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so this wrapper node has the same rectangle as the content
            // it hosts.
            BoundingRect = root.BoundingRect;
            // The root is attached before any lookup runs. If InitializeComponent throws, the root
            // is already a child of this partly built node.
            base.AddChild(root);
            // Any missing node makes the constructor throw from this call. On success, all node
            // fields are non-null and the four click handlers are attached.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and forwards to the base class. All node resolution already happened in the
        /// constructor, so no per-view setup is done here.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Traces and forwards to the base class. Click handlers are not detached here; that
        /// happens in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves the fields in a fixed order, each search scoped to an earlier result. Modes is
        /// found under root, closeBtn and poStates under Modes, box_2, box_1 and box_3 under
        /// poStates, each box's children under that box, and priceTxt under the box's buyBtn. A
        /// null result throws with the field's name, so the first gap in this order sets the
        /// message. For example, a scene missing box_1's amount reports _box_1amount even if box_3
        /// is also incomplete. Click handlers are attached only after every lookup succeeds.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _poStates = _modes.BfSearch<Pulse.Scene.Node>("poStates");
            if (_poStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _poStates");

            _box_2 = _poStates.BfSearch<Pulse.Scene.Node>("box_2");
            if (_box_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_2");
            _box_2poBadgeStates = _box_2.BfSearch<Pulse.Scene.Node>("poBadgeStates");
            if (_box_2poBadgeStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_2poBadgeStates");
            _box_2poBadgeStatespoSaleText = _box_2poBadgeStates.BfSearch<Pulse.Scene.BitmapTextNode>("poSaleText");
            if (_box_2poBadgeStatespoSaleText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_2poBadgeStatespoSaleText");
            _box_2coinsStates = _box_2.BfSearch<Pulse.Scene.Node>("coinsStates");
            if (_box_2coinsStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_2coinsStates");
            _box_2coinsStatescoinsText = _box_2coinsStates.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
            if (_box_2coinsStatescoinsText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_2coinsStatescoinsText");
            _box_2loyaltyTxt = _box_2.BfSearch<Pulse.Scene.BitmapTextNode>("loyaltyTxt");
            if (_box_2loyaltyTxt == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_2loyaltyTxt");
            _box_2amount = _box_2.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_box_2amount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_2amount");
            _box_2hook_type = _box_2.BfSearch<Pulse.Scene.Node>("hook_type");
            if (_box_2hook_type == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_2hook_type");
            _box_2buyBtn = _box_2.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
            if (_box_2buyBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_2buyBtn");
            _box_2buyBtnpriceTxt = _box_2buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
            if (_box_2buyBtnpriceTxt == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_2buyBtnpriceTxt");
            _box_1 = _poStates.BfSearch<Pulse.Scene.Node>("box_1");
            if (_box_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_1");
            _box_1poBadgeStates = _box_1.BfSearch<Pulse.Scene.Node>("poBadgeStates");
            if (_box_1poBadgeStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_1poBadgeStates");
            _box_1poBadgeStatespoSaleText = _box_1poBadgeStates.BfSearch<Pulse.Scene.BitmapTextNode>("poSaleText");
            if (_box_1poBadgeStatespoSaleText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_1poBadgeStatespoSaleText");
            _box_1coinsStates = _box_1.BfSearch<Pulse.Scene.Node>("coinsStates");
            if (_box_1coinsStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_1coinsStates");
            _box_1coinsStatescoinsText = _box_1coinsStates.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
            if (_box_1coinsStatescoinsText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_1coinsStatescoinsText");
            _box_1loyaltyTxt = _box_1.BfSearch<Pulse.Scene.BitmapTextNode>("loyaltyTxt");
            if (_box_1loyaltyTxt == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_1loyaltyTxt");
            _box_1amount = _box_1.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_box_1amount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_1amount");
            _box_1hook_type = _box_1.BfSearch<Pulse.Scene.Node>("hook_type");
            if (_box_1hook_type == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_1hook_type");
            _box_1buyBtn = _box_1.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
            if (_box_1buyBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_1buyBtn");
            _box_1buyBtnpriceTxt = _box_1buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
            if (_box_1buyBtnpriceTxt == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_1buyBtnpriceTxt");
            _box_3 = _poStates.BfSearch<Pulse.Scene.Node>("box_3");
            if (_box_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_3");
            _box_3poBadgeStates = _box_3.BfSearch<Pulse.Scene.Node>("poBadgeStates");
            if (_box_3poBadgeStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_3poBadgeStates");
            _box_3poBadgeStatespoSaleText = _box_3poBadgeStates.BfSearch<Pulse.Scene.BitmapTextNode>("poSaleText");
            if (_box_3poBadgeStatespoSaleText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_3poBadgeStatespoSaleText");
            _box_3coinsStates = _box_3.BfSearch<Pulse.Scene.Node>("coinsStates");
            if (_box_3coinsStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_3coinsStates");
            _box_3coinsStatescoinsText = _box_3coinsStates.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
            if (_box_3coinsStatescoinsText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_3coinsStatescoinsText");
            _box_3loyaltyTxt = _box_3.BfSearch<Pulse.Scene.BitmapTextNode>("loyaltyTxt");
            if (_box_3loyaltyTxt == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_3loyaltyTxt");
            _box_3amount = _box_3.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_box_3amount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_3amount");
            _box_3hook_type = _box_3.BfSearch<Pulse.Scene.Node>("hook_type");
            if (_box_3hook_type == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_3hook_type");
            _box_3buyBtn = _box_3.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
            if (_box_3buyBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_3buyBtn");
            _box_3buyBtnpriceTxt = _box_3buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
            if (_box_3buyBtnpriceTxt == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _box_3buyBtnpriceTxt");

            _closeBtn.Clicked += OncloseBtnClicked;
            _box_2buyBtn.Clicked += Onbox_2buyBtnClicked;
            _box_1buyBtn.Clicked += Onbox_1buyBtnClicked;
            _box_3buyBtn.Clicked += Onbox_3buyBtnClicked;
        }

        /// <summary>
        /// Hands the modes_hide send to ContextMarshaller.MarshalAsync for this node's Game. The
        /// lambda reads the _modes field when it runs, not when this method is called, so a
        /// subclass that reassigns the field in between changes the target.
        /// </summary>
        public void Modes_modes_hide()
        {
            Log.Info("Sending event Modes modes_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide")); });
        }

        /// <summary>
        /// Sends the same event as Modes_modes_hide, but through ContextMarshaller.Marshal when
        /// marshal is true. When marshal is false, the event is sent directly on the calling thread
        /// before the method returns, and that branch writes no log line.
        /// </summary>
        public void Modes_modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event Modes modes_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide"));
            }
        }

        /// <summary>
        /// Sends modes_show. The event name is a plain string literal, so a mismatch between it and
        /// the names the state machine uses is not caught by the compiler.
        /// </summary>
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_show")); });
        }

        /// <summary>
        /// marshal defaults to true, so a bare call differs from Modes_modes_show only in using
        /// Marshal instead of MarshalAsync. Passing false skips the marshaller entirely.
        /// </summary>
        public void Modes_modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event Modes modes_show");
                Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_show")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_show"));
            }
        }

        /// <summary>
        /// Sends modes_empty, the last of the three Modes events this class offers. Each call
        /// builds a new ParamEvent, so no event object is shared between calls.
        /// </summary>
        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty")); });
        }

        /// <summary>
        /// The Info text is identical to that of Modes_modes_empty, so the log alone does not show
        /// which of the two methods sent the event.
        /// </summary>
        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event Modes modes_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty"));
            }
        }

        /// <summary>
        /// Sends sound_play to the close button's own state machine. This method does not call
        /// OncloseBtnClicked, so it never raises closeBtnClicked.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")); });
        }

        /// <summary>
        /// The direct branch uses _closeBtn without a null check. It depends on a successful
        /// constructor, which guarantees the field was found.
        /// </summary>
        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event closeBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play"));
            }
        }

        /// <summary>
        /// Sends sound_stop to _closeBtn. Play and stop are independent sends, and nothing in this
        /// class tracks whether a sound is playing.
        /// </summary>
        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")); });
        }

        /// <summary>
        /// marshal selects Marshal or a direct send. Only the marshalled path logs.
        /// </summary>
        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event closeBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// poStates has only two event methods in this class, po_box3 and po_box2, and there is no
        /// po_box1 method. Any other event name for this node has to be sent through
        /// PoStates.StateMachine.
        /// </summary>
        public void poStates_po_box3()
        {
            Log.Info("Sending event poStates po_box3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _poStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_box3")); });
        }

        /// <summary>
        /// With marshal false, the po_box3 send completes on the caller's thread before this method
        /// returns.
        /// </summary>
        public void poStates_po_box3_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event poStates po_box3");
                Pulse.ContextMarshaller.Marshal(Game, () => { _poStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_box3")); });
            }
            else
            {
                _poStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_box3"));
            }
        }

        /// <summary>
        /// po_box2 goes to the same _poStates state machine as po_box3. Only the string differs.
        /// </summary>
        public void poStates_po_box2()
        {
            Log.Info("Sending event poStates po_box2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _poStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_box2")); });
        }

        public void poStates_po_box2_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event poStates po_box2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _poStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_box2")); });
            }
            else
            {
                _poStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_box2"));
            }
        }

        /// <summary>
        /// Badge events target box 2's poBadgeStates node, not the poSaleText inside it. The sale
        /// text has to be set separately through Box_2poBadgeStatespoSaleText.
        /// </summary>
        public void box_2poBadgeStates_badge_show()
        {
            Log.Info("Sending event box_2poBadgeStates badge_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_2poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_show")); });
        }

        public void box_2poBadgeStates_badge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_2poBadgeStates badge_show");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_2poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_show")); });
            }
            else
            {
                _box_2poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_show"));
            }
        }

        /// <summary>
        /// Hides box 2's badge only. Each box has its own badge node and methods, so hiding all
        /// three badges takes three calls.
        /// </summary>
        public void box_2poBadgeStates_badge_hide()
        {
            Log.Info("Sending event box_2poBadgeStates badge_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_2poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_hide")); });
        }

        public void box_2poBadgeStates_badge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_2poBadgeStates badge_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_2poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_hide")); });
            }
            else
            {
                _box_2poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_hide"));
            }
        }

        /// <summary>
        /// Box 2's coins node takes po_itemWithCoins or po_item from this class. The caller chooses
        /// which to send, and coinsText is left untouched either way.
        /// </summary>
        public void box_2coinsStates_po_itemWithCoins()
        {
            Log.Info("Sending event box_2coinsStates po_itemWithCoins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_2coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_itemWithCoins")); });
        }

        public void box_2coinsStates_po_itemWithCoins_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_2coinsStates po_itemWithCoins");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_2coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_itemWithCoins")); });
            }
            else
            {
                _box_2coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_itemWithCoins"));
            }
        }

        public void box_2coinsStates_po_item()
        {
            Log.Info("Sending event box_2coinsStates po_item");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_2coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_item")); });
        }

        public void box_2coinsStates_po_item_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_2coinsStates po_item");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_2coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_item")); });
            }
            else
            {
                _box_2coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_item"));
            }
        }

        /// <summary>
        /// Box 2's hook_type events come as four separate methods (HOOK_4, HOOK_2, HOOK_3, HOOK_1)
        /// rather than one method with a parameter. A caller choosing a hook by number must map the
        /// number to the matching method itself.
        /// </summary>
        public void box_2hook_type_HOOK_4()
        {
            Log.Info("Sending event box_2hook_type HOOK_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4")); });
        }

        public void box_2hook_type_HOOK_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_2hook_type HOOK_4");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4")); });
            }
            else
            {
                _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4"));
            }
        }

        public void box_2hook_type_HOOK_2()
        {
            Log.Info("Sending event box_2hook_type HOOK_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2")); });
        }

        public void box_2hook_type_HOOK_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_2hook_type HOOK_2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2")); });
            }
            else
            {
                _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2"));
            }
        }

        public void box_2hook_type_HOOK_3()
        {
            Log.Info("Sending event box_2hook_type HOOK_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3")); });
        }

        public void box_2hook_type_HOOK_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_2hook_type HOOK_3");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3")); });
            }
            else
            {
                _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3"));
            }
        }

        /// <summary>
        /// HOOK_1 for box 2. The same event strings are used for all three boxes; only the target
        /// node differs.
        /// </summary>
        public void box_2hook_type_HOOK_1()
        {
            Log.Info("Sending event box_2hook_type HOOK_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1")); });
        }

        public void box_2hook_type_HOOK_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_2hook_type HOOK_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1")); });
            }
            else
            {
                _box_2hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1"));
            }
        }

        /// <summary>
        /// Sound events for box 2's buy button. As with the close button, these sends are separate
        /// from its Clicked wiring.
        /// </summary>
        public void box_2buyBtn_sound_play()
        {
            Log.Info("Sending event box_2buyBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_2buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")); });
        }

        public void box_2buyBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_2buyBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_2buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")); });
            }
            else
            {
                _box_2buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play"));
            }
        }

        public void box_2buyBtn_sound_stop()
        {
            Log.Info("Sending event box_2buyBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_2buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")); });
        }

        public void box_2buyBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_2buyBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_2buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")); });
            }
            else
            {
                _box_2buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Box 1's methods repeat box 2's set exactly, sending the same event names to box 1's
        /// nodes.
        /// </summary>
        public void box_1poBadgeStates_badge_show()
        {
            Log.Info("Sending event box_1poBadgeStates badge_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_1poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_show")); });
        }

        public void box_1poBadgeStates_badge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_1poBadgeStates badge_show");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_1poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_show")); });
            }
            else
            {
                _box_1poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_show"));
            }
        }

        public void box_1poBadgeStates_badge_hide()
        {
            Log.Info("Sending event box_1poBadgeStates badge_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_1poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_hide")); });
        }

        public void box_1poBadgeStates_badge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_1poBadgeStates badge_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_1poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_hide")); });
            }
            else
            {
                _box_1poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_hide"));
            }
        }

        public void box_1coinsStates_po_itemWithCoins()
        {
            Log.Info("Sending event box_1coinsStates po_itemWithCoins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_1coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_itemWithCoins")); });
        }

        public void box_1coinsStates_po_itemWithCoins_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_1coinsStates po_itemWithCoins");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_1coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_itemWithCoins")); });
            }
            else
            {
                _box_1coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_itemWithCoins"));
            }
        }

        public void box_1coinsStates_po_item()
        {
            Log.Info("Sending event box_1coinsStates po_item");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_1coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_item")); });
        }

        public void box_1coinsStates_po_item_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_1coinsStates po_item");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_1coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_item")); });
            }
            else
            {
                _box_1coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_item"));
            }
        }

        /// <summary>
        /// Targets _box_1hook_type only. This method sends nothing to the other boxes.
        /// </summary>
        public void box_1hook_type_HOOK_4()
        {
            Log.Info("Sending event box_1hook_type HOOK_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4")); });
        }

        public void box_1hook_type_HOOK_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_1hook_type HOOK_4");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4")); });
            }
            else
            {
                _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4"));
            }
        }

        public void box_1hook_type_HOOK_2()
        {
            Log.Info("Sending event box_1hook_type HOOK_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2")); });
        }

        public void box_1hook_type_HOOK_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_1hook_type HOOK_2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2")); });
            }
            else
            {
                _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2"));
            }
        }

        public void box_1hook_type_HOOK_3()
        {
            Log.Info("Sending event box_1hook_type HOOK_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3")); });
        }

        public void box_1hook_type_HOOK_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_1hook_type HOOK_3");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3")); });
            }
            else
            {
                _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3"));
            }
        }

        public void box_1hook_type_HOOK_1()
        {
            Log.Info("Sending event box_1hook_type HOOK_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1")); });
        }

        public void box_1hook_type_HOOK_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_1hook_type HOOK_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1")); });
            }
            else
            {
                _box_1hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1"));
            }
        }

        /// <summary>
        /// Box 1's buy-button sound. The button must exist under box_1, which InitializeComponent
        /// checks before this method can ever be called on a constructed instance.
        /// </summary>
        public void box_1buyBtn_sound_play()
        {
            Log.Info("Sending event box_1buyBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_1buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")); });
        }

        public void box_1buyBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_1buyBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_1buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")); });
            }
            else
            {
                _box_1buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play"));
            }
        }

        public void box_1buyBtn_sound_stop()
        {
            Log.Info("Sending event box_1buyBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_1buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")); });
        }

        public void box_1buyBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_1buyBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_1buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")); });
            }
            else
            {
                _box_1buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Box 3's methods complete the set. Each box has badge show and hide, two coins events,
        /// four hook events, and sound play and stop, each in both an async form and a Sync form.
        /// </summary>
        public void box_3poBadgeStates_badge_show()
        {
            Log.Info("Sending event box_3poBadgeStates badge_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_3poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_show")); });
        }

        public void box_3poBadgeStates_badge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_3poBadgeStates badge_show");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_3poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_show")); });
            }
            else
            {
                _box_3poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_show"));
            }
        }

        public void box_3poBadgeStates_badge_hide()
        {
            Log.Info("Sending event box_3poBadgeStates badge_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_3poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_hide")); });
        }

        public void box_3poBadgeStates_badge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_3poBadgeStates badge_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_3poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_hide")); });
            }
            else
            {
                _box_3poBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("badge_hide"));
            }
        }

        public void box_3coinsStates_po_itemWithCoins()
        {
            Log.Info("Sending event box_3coinsStates po_itemWithCoins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_3coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_itemWithCoins")); });
        }

        public void box_3coinsStates_po_itemWithCoins_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_3coinsStates po_itemWithCoins");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_3coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_itemWithCoins")); });
            }
            else
            {
                _box_3coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_itemWithCoins"));
            }
        }

        public void box_3coinsStates_po_item()
        {
            Log.Info("Sending event box_3coinsStates po_item");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_3coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_item")); });
        }

        public void box_3coinsStates_po_item_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_3coinsStates po_item");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_3coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_item")); });
            }
            else
            {
                _box_3coinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("po_item"));
            }
        }

        /// <summary>
        /// HOOK_4 for box 3, sent through MarshalAsync like the other plain forms.
        /// </summary>
        public void box_3hook_type_HOOK_4()
        {
            Log.Info("Sending event box_3hook_type HOOK_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4")); });
        }

        public void box_3hook_type_HOOK_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_3hook_type HOOK_4");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4")); });
            }
            else
            {
                _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4"));
            }
        }

        public void box_3hook_type_HOOK_2()
        {
            Log.Info("Sending event box_3hook_type HOOK_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2")); });
        }

        public void box_3hook_type_HOOK_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_3hook_type HOOK_2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2")); });
            }
            else
            {
                _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2"));
            }
        }

        public void box_3hook_type_HOOK_3()
        {
            Log.Info("Sending event box_3hook_type HOOK_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3")); });
        }

        public void box_3hook_type_HOOK_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_3hook_type HOOK_3");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3")); });
            }
            else
            {
                _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3"));
            }
        }

        public void box_3hook_type_HOOK_1()
        {
            Log.Info("Sending event box_3hook_type HOOK_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1")); });
        }

        public void box_3hook_type_HOOK_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_3hook_type HOOK_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1")); });
            }
            else
            {
                _box_3hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1"));
            }
        }

        public void box_3buyBtn_sound_play()
        {
            Log.Info("Sending event box_3buyBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")); });
        }

        public void box_3buyBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_3buyBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")); });
            }
            else
            {
                _box_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play"));
            }
        }

        public void box_3buyBtn_sound_stop()
        {
            Log.Info("Sending event box_3buyBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _box_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")); });
        }

        /// <summary>
        /// Last of the Sync senders. As with the others, passing marshal false neither logs nor
        /// marshals.
        /// </summary>
        public void box_3buyBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event box_3buyBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => { _box_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")); });
            }
            else
            {
                _box_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// Attached to _closeBtn.Clicked in InitializeComponent. It logs, then raises
        /// closeBtnClicked if there is a subscriber. An override that skips the base call stops the
        /// public event from firing.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Box 2's buy click. Subscribers get no argument telling them which box was clicked, so
        /// they have to subscribe to each box's event separately to tell the boxes apart.
        /// </summary>
        protected virtual void Onbox_2buyBtnClicked()
        {
            Log.Info("box_2buyBtnClicked");
            if (box_2buyBtnClicked != null)
            {
                box_2buyBtnClicked();
            }
        }

        /// <summary>
        /// Box 1's buy click. It is logged before the null check, so the log line appears even when
        /// nothing has subscribed.
        /// </summary>
        protected virtual void Onbox_1buyBtnClicked()
        {
            Log.Info("box_1buyBtnClicked");
            if (box_1buyBtnClicked != null)
            {
                box_1buyBtnClicked();
            }
        }

        /// <summary>
        /// Box 3's buy click. An exception thrown by a subscriber propagates out of this handler
        /// into whatever raised the button's Clicked event.
        /// </summary>
        protected virtual void Onbox_3buyBtnClicked()
        {
            Log.Info("box_3buyBtnClicked");
            if (box_3buyBtnClicked != null)
            {
                box_3buyBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the four click handlers, so a button that raises Clicked after this no longer
        /// reaches these handlers. The null checks skip any button field that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            if (_box_2buyBtn != null)
                _box_2buyBtn.Clicked -= Onbox_2buyBtnClicked;
            if (_box_1buyBtn != null)
                _box_1buyBtn.Clicked -= Onbox_1buyBtnClicked;
            if (_box_3buyBtn != null)
                _box_3buyBtn.Clicked -= Onbox_3buyBtnClicked;
            // Base teardown runs last, after this view's handlers have been removed from the
            // buttons.
            base.Dispose (disposing);
        }
    }
}
