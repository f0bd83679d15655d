/*
 * Wraps a scene node tree as a view. The constructor takes a root node, finds a fixed set of named
 * nodes beneath it and exposes them through read-only properties, and fails with
 * ViewVerificationException if any node is missing. Lookups are chained, so most nodes are
 * searched inside a parent found earlier. The five buttons are hooked to handlers that log each
 * click and re-raise it as a parameterless event. Each remaining public method sends one fixed
 * string event to one found node's state machine, either through ContextMarshaller with the Game
 * instance or directly. Dispose unhooks the click handlers before the base disposal runs.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    /// <summary>
    /// Base view over one node tree. InitializeComponent fills the fields below during construction
    /// and nothing in this class reassigns them. After the constructor returns, every property
    /// therefore returns the non-null node found for it.
    /// </summary>
    public class CandylandMagicPiggyfeaturePiggyMainViewBase : Node
    {
        /// <summary>
        /// One logger is shared by every instance. Lifecycle steps log at Trace level, while sent
        /// state events and button clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPiggyfeaturePiggyMainViewBase");

        /// <summary>
        /// Holds the same node that was passed to the constructor, which is also attached as a
        /// child of this view.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _giftsCollect;
        /// <summary>
        /// Found by the name "amount_0" under _giftsCollect. _giftsamount_0 uses the same name
        /// under _gifts, so only the parent searched tells the two fields apart.
        /// </summary>
        protected BitmapTextNode _giftsCollectamount_0;
        /// <summary>
        /// Searched under _giftsCollect by the name "itemHolder_0". _giftsitemHolder_0 uses the
        /// same name under _gifts.
        /// </summary>
        protected Node _giftsCollectitemHolder_0;
        protected ButtonNode _collectBtn;
        protected ButtonNode _pigBtn;
        protected ButtonNode _closeBtn;
        protected ButtonNode _infoBtn;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Found inside _buyBtn rather than _modes, so it belongs to the buy button's part of the
        /// tree.
        /// </summary>
        protected Node _saleBadgeStates;
        /// <summary>
        /// Searched inside _saleBadgeStates, which was itself found inside _buyBtn, so this text
        /// sits two levels below the buy button.
        /// </summary>
        protected BitmapTextNode _oldPriceText;
        /// <summary>
        /// Searched directly under _buyBtn, not under _saleBadgeStates as _oldPriceText is.
        /// </summary>
        protected BitmapTextNode _priceText;
        protected Node _maxedOutStates;
        protected Node _gifts;
        /// <summary>
        /// Found under _gifts. Its name is used exactly as it appears in the tree.
        /// </summary>
        protected Node _toturialTooltip;
        protected BitmapTextNode _giftsamount_0;
        protected Node _giftsitemHolder_0;
        protected Node _multiplierFlagStates_0;
        /// <summary>
        /// Searched inside _multiplierFlagStates_0, so the flag text is looked up only after the
        /// flag states node is found.
        /// </summary>
        protected BitmapTextNode _multiplierFlagText;
        protected BitmapTextNode _loyaltyPointsText;

        /// <summary>
        /// Returns the root node given to the constructor, not this wrapper node. Code that walks
        /// the tree from here starts one level below the view.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

        public Node GiftsCollect
        {
            get { return _giftsCollect; }
        }

        /// <summary>
        /// Exposes the "amount_0" text under giftsCollect. Giftsamount_0 exposes the text with the
        /// same name under gifts.
        /// </summary>
        public BitmapTextNode GiftsCollectamount_0
        {
            get { return _giftsCollectamount_0; }
        }

        public Node GiftsCollectitemHolder_0
        {
            get { return _giftsCollectitemHolder_0; }
        }

        public ButtonNode CollectBtn
        {
            get { return _collectBtn; }
        }

        public ButtonNode PigBtn
        {
            get { return _pigBtn; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        public ButtonNode BuyBtn
        {
            get { return _buyBtn; }
        }

        public Node SaleBadgeStates
        {
            get { return _saleBadgeStates; }
        }

        public BitmapTextNode OldPriceText
        {
            get { return _oldPriceText; }
        }

        public BitmapTextNode PriceText
        {
            get { return _priceText; }
        }

        public Node MaxedOutStates
        {
            get { return _maxedOutStates; }
        }

        public Node Gifts
        {
            get { return _gifts; }
        }

        public Node ToturialTooltip
        {
            get { return _toturialTooltip; }
        }

        public BitmapTextNode Giftsamount_0
        {
            get { return _giftsamount_0; }
        }

        public Node GiftsitemHolder_0
        {
            get { return _giftsitemHolder_0; }
        }

        public Node MultiplierFlagStates_0
        {
            get { return _multiplierFlagStates_0; }
        }

        public BitmapTextNode MultiplierFlagText
        {
            get { return _multiplierFlagText; }
        }

        public BitmapTextNode LoyaltyPointsText
        {
            get { return _loyaltyPointsText; }
        }

        /// <summary>
        /// Raised by OncollectBtnClicked, which handles _collectBtn.Clicked. Like the other click
        /// events below, it passes no arguments, so subscribers must read any state they need from
        /// the view's properties.
        /// </summary>
        public event Action collectBtnClicked;

        /// <summary>
        /// Raised by OnPigBtnClicked, which handles _pigBtn.Clicked.
        /// </summary>
        public event Action PigBtnClicked;

        public event Action closeBtnClicked;

        public event Action infoBtnClicked;

        /// <summary>
        /// Raised by OnBuyBtnClicked, which handles _buyBtn.Clicked.
        /// </summary>
        public event Action BuyBtnClicked;

        /// <summary>
        /// The base constructor takes Game and ContentManager from root, so a null root throws
        /// before any other step runs. The order is fixed: copy the bounds, attach root as a child,
        /// then look up the named nodes. If a node is missing, InitializeComponent throws and the
        /// constructor fails with it.
        /// </summary>
        public CandylandMagicPiggyfeaturePiggyMainViewBase(Node root)
        : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounding rectangle once, so this wrapper starts with the same
            // bounds as the tree it wraps. This single assignment does not follow later changes to
            // root's rectangle.
            BoundingRect = root.BoundingRect;

            // Attaching root puts the wrapped tree in this node's hierarchy. The lookups that
            // follow search from root, not from this node.
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces the call and defers to the base class. Subclasses that override this should
        /// still call base.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Only traces the call and defers to the base class. It does not unhook the click
        /// handlers; Dispose does that.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup searches inside a node found earlier, so the order matters. _modes comes
        /// first because most nodes are searched within it. _buyBtn must be found before
        /// _saleBadgeStates and _priceText, _saleBadgeStates before _oldPriceText, _gifts before
        /// its four children, and _multiplierFlagStates_0 before _multiplierFlagText. The first
        /// missing node throws ViewVerificationException naming its field, and all later fields
        /// stay unset. Click handlers are attached only after every lookup succeeds, so a failed
        /// lookup leaves no handler attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            // _root initialization
            _root = root;

            // _modes initialization
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            // _giftsCollect initialization
            _giftsCollect = _modes.BfSearch<Node>("giftsCollect");
            if (_giftsCollect == null)
                throw new ViewVerificationException("Can not find field _giftsCollect");

            // _giftsCollectamount_0 initialization
            _giftsCollectamount_0 = _giftsCollect.BfSearch<BitmapTextNode>("amount_0");
            if (_giftsCollectamount_0 == null)
                throw new ViewVerificationException("Can not find field _giftsCollectamount_0");

            // _giftsCollectitemHolder_0 initialization
            _giftsCollectitemHolder_0 = _giftsCollect.BfSearch<Node>("itemHolder_0");
            if (_giftsCollectitemHolder_0 == null)
                throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_0");

            // _collectBtn initialization
            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException("Can not find field _collectBtn");

            // _pigBtn initialization
            _pigBtn = _modes.BfSearch<ButtonNode>("PigBtn");
            if (_pigBtn == null)
                throw new ViewVerificationException("Can not find field _pigBtn");

            // _closeBtn initialization
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            // _infoBtn initialization
            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");

            // _buyBtn initialization
            _buyBtn = _modes.BfSearch<ButtonNode>("BuyBtn");
            if (_buyBtn == null)
                throw new ViewVerificationException("Can not find field _buyBtn");

            // _saleBadgeStates initialization
            _saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");
            if (_saleBadgeStates == null)
                throw new ViewVerificationException("Can not find field _saleBadgeStates");

            // _oldPriceText initialization
            _oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");
            if (_oldPriceText == null)
                throw new ViewVerificationException("Can not find field _oldPriceText");

            // _priceText initialization
            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null)
                throw new ViewVerificationException("Can not find field _priceText");

            // _maxedOutStates initialization
            _maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");
            if (_maxedOutStates == null)
                throw new ViewVerificationException("Can not find field _maxedOutStates");

            // _gifts initialization
            _gifts = _modes.BfSearch<Node>("gifts");
            if (_gifts == null)
                throw new ViewVerificationException("Can not find field _gifts");

            // _toturialTooltip initialization
            _toturialTooltip = _gifts.BfSearch<Node>("toturialTooltip");
            if (_toturialTooltip == null)
                throw new ViewVerificationException("Can not find field _toturialTooltip");

            // _giftsamount_0 initialization
            _giftsamount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");
            if (_giftsamount_0 == null)
                throw new ViewVerificationException("Can not find field _giftsamount_0");

            // _giftsitemHolder_0 initialization
            _giftsitemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0");
            if (_giftsitemHolder_0 == null)
                throw new ViewVerificationException("Can not find field _giftsitemHolder_0");

            // _multiplierFlagStates_0 initialization
            _multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0");
            if (_multiplierFlagStates_0 == null)
                throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");

            // _multiplierFlagText initialization
            _multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagText == null)
                throw new ViewVerificationException("Can not find field _multiplierFlagText");

            // _loyaltyPointsText initialization
            _loyaltyPointsText = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText");

            // Register events
            _collectBtn.Clicked += OncollectBtnClicked;
            _pigBtn.Clicked += OnPigBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _infoBtn.Clicked += OninfoBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
        }

        /// <summary>
        /// Logs right away, then passes a closure to ContextMarshaller.MarshalAsync with Game. The
        /// closure reads _modes only when it runs and then sends "break_anim_0" to that node's
        /// state machine. The log line therefore marks the request, not the delivery.
        /// </summary>
        public void Modes_break_anim_0()
        {
            Log.Info("Sending event Modes break_anim_0");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
        }

        /// <summary>
        /// With the default marshal true, sends the same event through ContextMarshaller.Marshal
        /// instead of MarshalAsync. With marshal false, it calls SendEvent directly on the calling
        /// thread and skips the log line, so only marshalled sends show up in the log.
        /// </summary>
        public void Modes_break_anim_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break_anim_0");

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"));
            }
        }

        /// <summary>
        /// Same pattern as Modes_break_anim_0, with the event name "break_anim_1" on the _modes
        /// state machine.
        /// </summary>
        public void Modes_break_anim_1()
        {
            Log.Info("Sending event Modes break_anim_1");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
        }

        /// <summary>
        /// Sync counterpart of Modes_break_anim_1. Passing false skips both the marshaller and the
        /// log line.
        /// </summary>
        public void Modes_break_anim_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break_anim_1");

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"));
            }
        }

        /// <summary>
        /// Sends "break_auto" to the _modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_break_auto()
        {
            Log.Info("Sending event Modes break_auto");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
        }

        /// <summary>
        /// Sync counterpart of Modes_break_auto, with the same marshal switch.
        /// </summary>
        public void Modes_break_auto_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break_auto");

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto"));
            }
        }

        /// <summary>
        /// Sends the bare event name "break" to _modes. It is a separate event string from the
        /// break_anim_* and break_auto events.
        /// </summary>
        public void Modes_break()
        {
            Log.Info("Sending event Modes break");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
        }

        /// <summary>
        /// Sync counterpart of Modes_break. The marshal flag chooses between Marshal and a direct
        /// SendEvent.
        /// </summary>
        public void Modes_break_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break");

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break"));
            }
        }

        /// <summary>
        /// Sends "break_anim_1_auto" to _modes asynchronously.
        /// </summary>
        public void Modes_break_anim_1_auto()
        {
            Log.Info("Sending event Modes break_anim_1_auto");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
        }

        /// <summary>
        /// Sync counterpart of Modes_break_anim_1_auto.
        /// </summary>
        public void Modes_break_anim_1_auto_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break_anim_1_auto");

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"));
            }
        }

        /// <summary>
        /// Sends "break_anim_0_auto" to _modes asynchronously.
        /// </summary>
        public void Modes_break_anim_0_auto()
        {
            Log.Info("Sending event Modes break_anim_0_auto");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
        }

        /// <summary>
        /// Sync counterpart of Modes_break_anim_0_auto.
        /// </summary>
        public void Modes_break_anim_0_auto_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break_anim_0_auto");

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"));
            }
        }

        /// <summary>
        /// Sends the event named "default" to the _modes state machine. The string is passed as a
        /// ParamEvent like every other event here.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Sync counterpart of Modes_default. Called with false, it runs SendEvent right away, on
        /// whatever thread the caller is on.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Targets the state machine of _giftsCollect, not _modes. gifts_gifts_1 sends the same
        /// string "gifts_1" to _gifts, and each call affects only its own node's machine.
        /// </summary>
        public void giftsCollect_gifts_1()
        {
            Log.Info("Sending event giftsCollect gifts_1");

            ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
        }

        /// <summary>
        /// Sync counterpart of giftsCollect_gifts_1, with the same marshal switch.
        /// </summary>
        public void giftsCollect_gifts_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftsCollect gifts_1");

                ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
            }
            else
            {
                _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
            }
        }

        /// <summary>
        /// Sends "gifts_default" to _giftsCollect asynchronously.
        /// </summary>
        public void giftsCollect_gifts_default()
        {
            Log.Info("Sending event giftsCollect gifts_default");

            ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
        }

        /// <summary>
        /// Sync counterpart of giftsCollect_gifts_default.
        /// </summary>
        public void giftsCollect_gifts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftsCollect gifts_default");

                ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
            }
            else
            {
                _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
            }
        }

        /// <summary>
        /// Sends an event to the collect button's own state machine. It does not raise
        /// collectBtnClicked, which fires only from the button's Clicked event.
        /// </summary>
        public void collectBtn_spund_play()
        {
            Log.Info("Sending event collectBtn spund_play");

            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        /// <summary>
        /// Sync counterpart of collectBtn_spund_play. The event name is sent exactly as spelled
        /// here.
        /// </summary>
        public void collectBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn spund_play");

                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }

        /// <summary>
        /// Sends "spund_stop" to the collect button's state machine.
        /// </summary>
        public void collectBtn_spund_stop()
        {
            Log.Info("Sending event collectBtn spund_stop");

            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        /// <summary>
        /// Sync counterpart of collectBtn_spund_stop.
        /// </summary>
        public void collectBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn spund_stop");

                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// Sends "dis" to _closeBtn's state machine. infoBtn_dis sends the same string to _infoBtn;
        /// each method reaches only its own button.
        /// </summary>
        public void closeBtn_dis()
        {
            Log.Info("Sending event closeBtn dis");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sync counterpart of closeBtn_dis.
        /// </summary>
        public void closeBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn dis");

                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to _closeBtn's state machine through MarshalAsync.
        /// </summary>
        public void closeBtn_up()
        {
            Log.Info("Sending event closeBtn up");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sync counterpart of closeBtn_up.
        /// </summary>
        public void closeBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn up");

                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "spund_play" to _closeBtn. collectBtn_spund_play and BuyBtn_spund_play send the
        /// same string to other buttons.
        /// </summary>
        public void closeBtn_spund_play()
        {
            Log.Info("Sending event closeBtn spund_play");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        public void closeBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn spund_play");

                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }

        /// <summary>
        /// Sends "spund_stop" to _closeBtn asynchronously.
        /// </summary>
        public void closeBtn_spund_stop()
        {
            Log.Info("Sending event closeBtn spund_stop");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        public void closeBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn spund_stop");

                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// Sends "dis" to _infoBtn's state machine.
        /// </summary>
        public void infoBtn_dis()
        {
            Log.Info("Sending event infoBtn dis");

            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sync counterpart of infoBtn_dis. With marshal false, no log entry is written.
        /// </summary>
        public void infoBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn dis");

                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to _infoBtn's state machine.
        /// </summary>
        public void infoBtn_up()
        {
            Log.Info("Sending event infoBtn up");

            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void infoBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn up");

                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "spund_play" to _infoBtn asynchronously.
        /// </summary>
        public void infoBtn_spund_play()
        {
            Log.Info("Sending event infoBtn spund_play");

            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        public void infoBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn spund_play");

                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }

        /// <summary>
        /// Sends "spund_stop" to _infoBtn asynchronously.
        /// </summary>
        public void infoBtn_spund_stop()
        {
            Log.Info("Sending event infoBtn spund_stop");

            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        public void infoBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn spund_stop");

                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// Sends "spund_play" to _buyBtn's state machine. _saleBadgeStates and _priceText sit
        /// beneath this node, but they have separate state machine calls of their own.
        /// </summary>
        public void BuyBtn_spund_play()
        {
            Log.Info("Sending event BuyBtn spund_play");

            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        public void BuyBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn spund_play");

                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }

        /// <summary>
        /// Sends "spund_stop" to _buyBtn asynchronously.
        /// </summary>
        public void BuyBtn_spund_stop()
        {
            Log.Info("Sending event BuyBtn spund_stop");

            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        public void BuyBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn spund_stop");

                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// Sends "sale_show" to the node found inside _buyBtn, which holds _oldPriceText. This
        /// method does not set the text itself; callers set it through OldPriceText.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");

            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
        }

        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_show");

                ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
            }
        }

        /// <summary>
        /// Sends "sale_hide" to _saleBadgeStates. It is the counterpart of
        /// saleBadgeStates_sale_show.
        /// </summary>
        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");

            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
        }

        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_hide");

                ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
            }
        }

        /// <summary>
        /// Sends "maxedOut_show" to _maxedOutStates, which was found directly under _modes.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");

            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
        }

        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_show");

                ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            }
        }

        /// <summary>
        /// Sends "maxedOut_hide" to _maxedOutStates asynchronously.
        /// </summary>
        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");

            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
        }

        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_hide");

                ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
            }
        }

        /// <summary>
        /// Sends "gifts_1" to _gifts. This is a different machine from the one giftsCollect_gifts_1
        /// drives.
        /// </summary>
        public void gifts_gifts_1()
        {
            Log.Info("Sending event gifts gifts_1");

            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
        }

        public void gifts_gifts_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_1");

                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
            }
        }

        /// <summary>
        /// Sends "gifts_default" to _gifts asynchronously.
        /// </summary>
        public void gifts_gifts_default()
        {
            Log.Info("Sending event gifts gifts_default");

            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
        }

        public void gifts_gifts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_default");

                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
            }
        }

        /// <summary>
        /// Sends "tooltip_hide" to the tooltip node found under _gifts.
        /// </summary>
        public void toturialTooltip_tooltip_hide()
        {
            Log.Info("Sending event toturialTooltip tooltip_hide");

            ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
        }

        public void toturialTooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event toturialTooltip tooltip_hide");

                ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
            }
            else
            {
                _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        /// <summary>
        /// Sends "tooltip_show" to the same tooltip node.
        /// </summary>
        public void toturialTooltip_tooltip_show()
        {
            Log.Info("Sending event toturialTooltip tooltip_show");

            ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }

        public void toturialTooltip_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event toturialTooltip tooltip_show");

                ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
            }
            else
            {
                _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// Sends "tooltip_empty", a third tooltip event separate from show and hide.
        /// </summary>
        public void toturialTooltip_tooltip_empty()
        {
            Log.Info("Sending event toturialTooltip tooltip_empty");

            ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        public void toturialTooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event toturialTooltip tooltip_empty");

                ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// Sends "flag_show" to _multiplierFlagStates_0. The text inside it is set separately
        /// through MultiplierFlagText.
        /// </summary>
        public void multiplierFlagStates_0_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_show");

            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_show");

                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to _multiplierFlagStates_0 asynchronously.
        /// </summary>
        public void multiplierFlagStates_0_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_hide");

            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        /// <summary>
        /// Sync counterpart of multiplierFlagStates_0_flag_hide, the last of the paired send
        /// methods.
        /// </summary>
        public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_hide");

                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Attached to _collectBtn.Clicked at the end of InitializeComponent. It logs and then
        /// raises collectBtnClicked. Because it is virtual, a subclass override that skips base
        /// suppresses both the log line and the event.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");

            // With no subscribers the event field is null, and invoking it would throw, so the
            // click is only logged.
            if (collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }

        /// <summary>
        /// Handles _pigBtn.Clicked. It logs and then raises PigBtnClicked if anything is
        /// subscribed.
        /// </summary>
        protected virtual void OnPigBtnClicked()
        {
            Log.Info("PigBtnClicked");

            if (PigBtnClicked != null)
            {
                PigBtnClicked();
            }
        }

        /// <summary>
        /// Handles _closeBtn.Clicked. It logs and then raises closeBtnClicked if anything is
        /// subscribed.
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
        /// Handles _infoBtn.Clicked. It logs and then raises infoBtnClicked if anything is
        /// subscribed.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");

            if (infoBtnClicked != null)
            {
                infoBtnClicked();
            }
        }

        /// <summary>
        /// Handles _buyBtn.Clicked. It logs and then raises BuyBtnClicked if anything is
        /// subscribed.
        /// </summary>
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");

            if (BuyBtnClicked != null)
            {
                BuyBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the five click handlers this class attached, so the buttons no longer hold
        /// references back to this view, and then hands off to the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Each button is checked before unhooking because InitializeComponent assigns them one
            // at a time and can throw before reaching later ones.
            if (_collectBtn != null)
                _collectBtn.Clicked -= OncollectBtnClicked;
            if (_pigBtn != null)
                _pigBtn.Clicked -= OnPigBtnClicked;
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            if (_infoBtn != null)
                _infoBtn.Clicked -= OninfoBtnClicked;
            if (_buyBtn != null)
                _buyBtn.Clicked -= OnBuyBtnClicked;

            // Runs after the handlers are removed, so no click can reach this view's handlers once
            // base disposal has started.
            base.Dispose(disposing);
        }
    }
}
