/*
 * Wraps a loaded scene node as a view. The constructor adds the given root as a child, copies its
 * bounds, and looks up a fixed set of named nodes beneath it. If any one of them is not found, it
 * throws ViewVerificationException. The found nodes are exposed through read-only properties. The
 * Clicked events of five buttons are forwarded to public events, so owners can react without
 * walking the scene tree. Each remaining public method sends one fixed string event to the state
 * machine of one looked-up node, either through Game.MarshalAsync or through a _Sync form whose
 * marshal flag chooses between Game.Marshal and a direct call. Dispose removes the five click
 * subscriptions before the base cleanup.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    /// <summary>
    /// All lookups, fields and subscriptions are set during construction. Because the constructor
    /// throws on any missing node, every one of the twenty-one protected fields is non-null when it
    /// returns. Every getter and send method below relies on that.
    /// </summary>
    public class ChristmasMagicPiggyfeaturePiggyMainViewBase : Node
    {
        /// <summary>
        /// A single logger is shared by all instances. Lifecycle steps are logged at Trace. Each
        /// sent state event and each forwarded click is logged at Info, except _Sync calls made
        /// with marshal false, which write no line.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicPiggyfeaturePiggyMainViewBase");

        /// <summary>
        /// These fields are protected and assigned only in InitializeComponent. Keep the five
        /// button fields pointing at the nodes subscribed there, because Dispose unsubscribes
        /// through these same fields.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _giftsCollect;
        /// <summary>
        /// This is the amount_0 found from _giftsCollect. _giftsamount_0 below has the same node
        /// name but is searched from _gifts, so each field's node depends on the parent its search
        /// starts from.
        /// </summary>
        protected BitmapTextNode _giftsCollectamount_0;
        /// <summary>
        /// Paired with _giftsitemHolder_0 in the same way: both use the name itemHolder_0, but each
        /// is searched from a different parent.
        /// </summary>
        protected Node _giftsCollectitemHolder_0;
        protected ButtonNode _collectBtn;
        protected ButtonNode _pigBtn;
        protected Node _maxedOutStates;
        protected Node _gifts;
        protected Node _toturialTooltip;
        protected Node _multiplierFlagStates_0;
        /// <summary>
        /// Searched from _multiplierFlagStates_0, not from _gifts, so it is the text found inside
        /// that flag node.
        /// </summary>
        protected BitmapTextNode _multiplierFlagText;
        protected BitmapTextNode _giftsamount_0;
        protected Node _giftsitemHolder_0;
        protected ButtonNode _closeBtn;
        protected ButtonNode _infoBtn;
        protected BitmapTextNode _loyaltyPointsText;
        protected ButtonNode _buyBtn;
        protected Node _saleBadgeStates;
        /// <summary>
        /// Searched from _saleBadgeStates, while _priceText is searched from _buyBtn directly.
        /// </summary>
        protected BitmapTextNode _oldPriceText;
        protected BitmapTextNode _priceText;

        /// <summary>
        /// Returns the node passed to the constructor, which is a child of this view, not the view
        /// itself.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node GiftsCollect { get { return _giftsCollect; } }
        public BitmapTextNode GiftsCollectamount_0 { get { return _giftsCollectamount_0; } }
        public Node GiftsCollectitemHolder_0 { get { return _giftsCollectitemHolder_0; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        public ButtonNode PigBtn { get { return _pigBtn; } }
        /// <summary>
        /// This node and the other *States nodes are exposed mainly as targets for the state event
        /// methods below.
        /// </summary>
        public Node MaxedOutStates { get { return _maxedOutStates; } }
        public Node Gifts { get { return _gifts; } }
        public Node ToturialTooltip { get { return _toturialTooltip; } }
        public Node MultiplierFlagStates_0 { get { return _multiplierFlagStates_0; } }
        public BitmapTextNode MultiplierFlagText { get { return _multiplierFlagText; } }
        public BitmapTextNode Giftsamount_0 { get { return _giftsamount_0; } }
        public Node GiftsitemHolder_0 { get { return _giftsitemHolder_0; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
        public ButtonNode BuyBtn { get { return _buyBtn; } }
        public Node SaleBadgeStates { get { return _saleBadgeStates; } }
        public BitmapTextNode OldPriceText { get { return _oldPriceText; } }
        public BitmapTextNode PriceText { get { return _priceText; } }
        
        /// <summary>
        /// Each event is raised by the matching On...Clicked method after it logs. With no
        /// subscribers, nothing is raised. The event names keep the casing of the scene names used
        /// in the lookups.
        /// </summary>
        public event Action collectBtnClicked;
        public event Action PigBtnClicked;
        public event Action closeBtnClicked;
        public event Action infoBtnClicked;
        public event Action BuyBtnClicked;
        
        /// <summary>
        /// root must not be null, because root.Game and root.ContentManager are read in the base
        /// call before the body runs.
        /// </summary>
        public ChristmasMagicPiggyfeaturePiggyMainViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's rectangle so the view reports the same bounds as the scene it
            // wraps.
            BoundingRect = root.BoundingRect;
            // The root is added before the lookups. So if InitializeComponent throws on a missing
            // node, the root is already attached to this half-built view.
            AddChild(root);
            // Runs last. Any missing node throws ViewVerificationException out of the constructor,
            // so the caller never receives a view with unresolved fields.
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds only a Trace line around the base initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        /// <summary>
        /// Adds only a Trace line around the base deinitialization. The button subscriptions stay
        /// in place here and are removed only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Looks up nodes top-down in dependency order, because each search starts from a node
        /// found earlier. For example, multiplierFlagText is searched from multiplierFlagStates_0,
        /// which came from gifts, which came from Modes. Moving a lookup above its parent's would
        /// dereference null. Names are passed exactly as in the scene, such as toturialTooltip and
        /// PigBtn. The five Clicked subscriptions come after every check, so a throw leaves no
        /// handler attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _giftsCollect = _modes.BfSearch<Node>("giftsCollect");
            if (_giftsCollect == null) throw new ViewVerificationException("Can not find field _giftsCollect");
            _giftsCollectamount_0 = _giftsCollect.BfSearch<BitmapTextNode>("amount_0");
            if (_giftsCollectamount_0 == null) throw new ViewVerificationException("Can not find field _giftsCollectamount_0");
            _giftsCollectitemHolder_0 = _giftsCollect.BfSearch<Node>("itemHolder_0");
            if (_giftsCollectitemHolder_0 == null) throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_0");
            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
            if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
            _pigBtn = _modes.BfSearch<ButtonNode>("PigBtn");
            if (_pigBtn == null) throw new ViewVerificationException("Can not find field _pigBtn");
            _maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");
            if (_maxedOutStates == null) throw new ViewVerificationException("Can not find field _maxedOutStates");
            _gifts = _modes.BfSearch<Node>("gifts");
            if (_gifts == null) throw new ViewVerificationException("Can not find field _gifts");
            _toturialTooltip = _gifts.BfSearch<Node>("toturialTooltip");
            if (_toturialTooltip == null) throw new ViewVerificationException("Can not find field _toturialTooltip");
            _multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0");
            if (_multiplierFlagStates_0 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");
            _multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagText");
            _giftsamount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");
            if (_giftsamount_0 == null) throw new ViewVerificationException("Can not find field _giftsamount_0");
            _giftsitemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0");
            if (_giftsitemHolder_0 == null) throw new ViewVerificationException("Can not find field _giftsitemHolder_0");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _loyaltyPointsText = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            _buyBtn = _modes.BfSearch<ButtonNode>("BuyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");
            if (_saleBadgeStates == null) throw new ViewVerificationException("Can not find field _saleBadgeStates");
            _oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");
            if (_oldPriceText == null) throw new ViewVerificationException("Can not find field _oldPriceText");
            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
            _collectBtn.Clicked += OncollectBtnClicked;
            _pigBtn.Clicked += OnPigBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _infoBtn.Clicked += OninfoBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
        }
        /// <summary>
        /// The asynchronous form of a state event. It logs at Info, then hands Game.MarshalAsync a
        /// lambda that builds a new ParamEvent each time it runs. It returns nothing, so the caller
        /// gets no sign of how the state machine handled break_anim_0.
        /// </summary>
        public void Modes_break_anim_0()
        {
            Log.Info("Sending event Modes break_anim_0");
            // The lambda captures this, not the node, so it reads whatever _modes holds at the
            // moment it executes.
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
        }

        /// <summary>
        /// The synchronous form. With the default marshal true, it logs and passes the send through
        /// Game.Marshal. With marshal false, it calls SendEvent directly on the calling thread and
        /// writes no log line. Every later _Sync method uses this same branch.
        /// </summary>
        public void Modes_break_anim_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break_anim_0");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
            }
            else
            {
                // No logging on this path, so direct sends leave no Info line in the trace.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"));
            }
        }

        /// <summary>
        /// Sends break_anim_1 to the Modes state machine through Game.MarshalAsync.
        /// </summary>
        public void Modes_break_anim_1()
        {
            Log.Info("Sending event Modes break_anim_1");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
        }

        /// <summary>
        /// Sends break_anim_1 to Modes, using the marshal choice described for the break_anim_0
        /// _Sync form.
        /// </summary>
        public void Modes_break_anim_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break_anim_1");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"));
            }
        }

        /// <summary>
        /// Sends break_auto to Modes asynchronously.
        /// </summary>
        public void Modes_break_auto()
        {
            Log.Info("Sending event Modes break_auto");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
        }

        /// <summary>
        /// Sends break_auto to Modes, either marshalled or direct depending on the flag.
        /// </summary>
        public void Modes_break_auto_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break_auto");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto"));
            }
        }

        /// <summary>
        /// Sends the plain break event. The anim and auto variants are separate strings, not
        /// parameters of this one.
        /// </summary>
        public void Modes_break()
        {
            Log.Info("Sending event Modes break");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
        }

        /// <summary>
        /// Sends break to Modes, either marshalled or direct depending on the flag.
        /// </summary>
        public void Modes_break_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break"));
            }
        }

        /// <summary>
        /// break_anim_1_auto is its own event name. Nothing here composes it from break_anim_1 and
        /// break_auto.
        /// </summary>
        public void Modes_break_anim_1_auto()
        {
            Log.Info("Sending event Modes break_anim_1_auto");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
        }

        /// <summary>
        /// Sends break_anim_1_auto to Modes, either marshalled or direct depending on the flag.
        /// </summary>
        public void Modes_break_anim_1_auto_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break_anim_1_auto");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"));
            }
        }

        /// <summary>
        /// break_anim_0_auto is likewise a distinct string, sent to Modes asynchronously.
        /// </summary>
        public void Modes_break_anim_0_auto()
        {
            Log.Info("Sending event Modes break_anim_0_auto");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
        }

        /// <summary>
        /// Sends break_anim_0_auto to Modes, either marshalled or direct depending on the flag.
        /// </summary>
        public void Modes_break_anim_0_auto_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes break_anim_0_auto");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"));
            }
        }

        /// <summary>
        /// Sends default to the Modes state machine asynchronously.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Sends default to Modes, either marshalled or direct depending on the flag.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Sends gifts_1 to _giftsCollect. gifts_gifts_1 sends the identical string to _gifts, so
        /// the method prefix, not the event name, picks which state machine receives it.
        /// </summary>
        public void giftsCollect_gifts_1()
        {
            Log.Info("Sending event giftsCollect gifts_1");
            Game.MarshalAsync(() => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
        }

        /// <summary>
        /// Sends gifts_1 to _giftsCollect only, either marshalled or direct depending on the flag.
        /// </summary>
        public void giftsCollect_gifts_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftsCollect gifts_1");
                Game.Marshal(() => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
            }
            else
            {
                _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
            }
        }

        /// <summary>
        /// Sends gifts_default to _giftsCollect. Its counterpart for _gifts is gifts_gifts_default.
        /// </summary>
        public void giftsCollect_gifts_default()
        {
            Log.Info("Sending event giftsCollect gifts_default");
            Game.MarshalAsync(() => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
        }

        /// <summary>
        /// Sends gifts_default to _giftsCollect, either marshalled or direct depending on the flag.
        /// </summary>
        public void giftsCollect_gifts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftsCollect gifts_default");
                Game.Marshal(() => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
            }
            else
            {
                _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
            }
        }

        /// <summary>
        /// Sends spund_play to the collect button's own state machine. The string is passed
        /// verbatim, so it must stay identical to the event name the scene uses.
        /// </summary>
        public void collectBtn_spund_play()
        {
            Log.Info("Sending event collectBtn spund_play");
            Game.MarshalAsync(() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        /// <summary>
        /// Sends spund_play to _collectBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void collectBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn spund_play");
                Game.Marshal(() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }

        /// <summary>
        /// Sends spund_stop to _collectBtn asynchronously. Nothing here tracks whether a matching
        /// spund_play was sent first.
        /// </summary>
        public void collectBtn_spund_stop()
        {
            Log.Info("Sending event collectBtn spund_stop");
            Game.MarshalAsync(() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        /// <summary>
        /// Sends spund_stop to _collectBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void collectBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn spund_stop");
                Game.Marshal(() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// Sends maxedOut_show to _maxedOutStates. Show and hide are separate events, each sent
        /// as-is without reading any current state.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");
            Game.MarshalAsync(() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
        }

        /// <summary>
        /// Sends maxedOut_show, either marshalled or direct depending on the flag.
        /// </summary>
        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_show");
                Game.Marshal(() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            }
        }

        /// <summary>
        /// Sends maxedOut_hide to _maxedOutStates asynchronously.
        /// </summary>
        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            Game.MarshalAsync(() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
        }

        /// <summary>
        /// Sends maxedOut_hide, either marshalled or direct depending on the flag.
        /// </summary>
        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_hide");
                Game.Marshal(() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
            }
        }

        /// <summary>
        /// Sends gifts_1 to _gifts, not to _giftsCollect.
        /// </summary>
        public void gifts_gifts_1()
        {
            Log.Info("Sending event gifts gifts_1");
            Game.MarshalAsync(() => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
        }

        /// <summary>
        /// Sends gifts_1 to _gifts, either marshalled or direct depending on the flag.
        /// </summary>
        public void gifts_gifts_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_1");
                Game.Marshal(() => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
            }
        }

        /// <summary>
        /// Sends gifts_default to _gifts asynchronously.
        /// </summary>
        public void gifts_gifts_default()
        {
            Log.Info("Sending event gifts gifts_default");
            Game.MarshalAsync(() => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
        }

        /// <summary>
        /// Sends gifts_default to _gifts, either marshalled or direct depending on the flag.
        /// </summary>
        public void gifts_gifts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_default");
                Game.Marshal(() => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
            }
        }

        /// <summary>
        /// Sends tooltip_hide to _toturialTooltip, the node that was searched from _gifts.
        /// </summary>
        public void toturialTooltip_tooltip_hide()
        {
            Log.Info("Sending event toturialTooltip tooltip_hide");
            Game.MarshalAsync(() => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
        }

        /// <summary>
        /// Sends tooltip_hide, either marshalled or direct depending on the flag.
        /// </summary>
        public void toturialTooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event toturialTooltip tooltip_hide");
                Game.Marshal(() => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
            }
            else
            {
                _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        /// <summary>
        /// Sends tooltip_show to _toturialTooltip asynchronously.
        /// </summary>
        public void toturialTooltip_tooltip_show()
        {
            Log.Info("Sending event toturialTooltip tooltip_show");
            Game.MarshalAsync(() => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }

        /// <summary>
        /// Sends tooltip_show, either marshalled or direct depending on the flag.
        /// </summary>
        public void toturialTooltip_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event toturialTooltip tooltip_show");
                Game.Marshal(() => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
            }
            else
            {
                _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// tooltip_empty is a third tooltip event alongside show and hide, sent the same way.
        /// </summary>
        public void toturialTooltip_tooltip_empty()
        {
            Log.Info("Sending event toturialTooltip tooltip_empty");
            Game.MarshalAsync(() => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        /// <summary>
        /// Sends tooltip_empty, either marshalled or direct depending on the flag.
        /// </summary>
        public void toturialTooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event toturialTooltip tooltip_empty");
                Game.Marshal(() => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// Sends flag_show to _multiplierFlagStates_0. The method sends only the event and does not
        /// touch _multiplierFlagText.
        /// </summary>
        public void multiplierFlagStates_0_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_show");
            Game.MarshalAsync(() => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        /// <summary>
        /// Sends flag_show, either marshalled or direct depending on the flag.
        /// </summary>
        public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_show");
                Game.Marshal(() => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends flag_hide to _multiplierFlagStates_0 asynchronously.
        /// </summary>
        public void multiplierFlagStates_0_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_hide");
            Game.MarshalAsync(() => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        /// <summary>
        /// Sends flag_hide, either marshalled or direct depending on the flag.
        /// </summary>
        public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_hide");
                Game.Marshal(() => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends dis to the close button's state machine. The method does not touch the Clicked
        /// forwarding set up in InitializeComponent.
        /// </summary>
        public void closeBtn_dis()
        {
            Log.Info("Sending event closeBtn dis");
            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends dis to _closeBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void closeBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn dis");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends up to _closeBtn asynchronously.
        /// </summary>
        public void closeBtn_up()
        {
            Log.Info("Sending event closeBtn up");
            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sends up to _closeBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void closeBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn up");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends spund_play to _closeBtn, the same string the collect and info buttons receive on
        /// their own state machines.
        /// </summary>
        public void closeBtn_spund_play()
        {
            Log.Info("Sending event closeBtn spund_play");
            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        /// <summary>
        /// Sends spund_play to _closeBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void closeBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn spund_play");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }

        /// <summary>
        /// Sends spund_stop to _closeBtn asynchronously.
        /// </summary>
        public void closeBtn_spund_stop()
        {
            Log.Info("Sending event closeBtn spund_stop");
            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        /// <summary>
        /// Sends spund_stop to _closeBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void closeBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn spund_stop");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// The info button receives the same four event names as the close button: dis, up,
        /// spund_play and spund_stop. This one sends dis.
        /// </summary>
        public void infoBtn_dis()
        {
            Log.Info("Sending event infoBtn dis");
            Game.MarshalAsync(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends dis to _infoBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void infoBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn dis");
                Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends up to _infoBtn asynchronously.
        /// </summary>
        public void infoBtn_up()
        {
            Log.Info("Sending event infoBtn up");
            Game.MarshalAsync(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sends up to _infoBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void infoBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn up");
                Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends spund_play to _infoBtn asynchronously.
        /// </summary>
        public void infoBtn_spund_play()
        {
            Log.Info("Sending event infoBtn spund_play");
            Game.MarshalAsync(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        /// <summary>
        /// Sends spund_play to _infoBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void infoBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn spund_play");
                Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }

        /// <summary>
        /// Sends spund_stop to _infoBtn asynchronously.
        /// </summary>
        public void infoBtn_spund_stop()
        {
            Log.Info("Sending event infoBtn spund_stop");
            Game.MarshalAsync(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        /// <summary>
        /// Sends spund_stop to _infoBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void infoBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn spund_stop");
                Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// The buy button has only the spund_play and spund_stop senders here. Its sale badge is
        /// driven through _saleBadgeStates instead.
        /// </summary>
        public void BuyBtn_spund_play()
        {
            Log.Info("Sending event BuyBtn spund_play");
            Game.MarshalAsync(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        /// <summary>
        /// Sends spund_play to _buyBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void BuyBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn spund_play");
                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }

        /// <summary>
        /// Sends spund_stop to _buyBtn asynchronously.
        /// </summary>
        public void BuyBtn_spund_stop()
        {
            Log.Info("Sending event BuyBtn spund_stop");
            Game.MarshalAsync(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        /// <summary>
        /// Sends spund_stop to _buyBtn, either marshalled or direct depending on the flag.
        /// </summary>
        public void BuyBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn spund_stop");
                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// Sends sale_show to _saleBadgeStates, the node that was searched from _buyBtn. The method
        /// does not change _oldPriceText or _priceText.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");
            Game.MarshalAsync(() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
        }

        /// <summary>
        /// Sends sale_show, either marshalled or direct depending on the flag.
        /// </summary>
        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_show");
                Game.Marshal(() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
            }
        }

        /// <summary>
        /// Sends sale_hide to _saleBadgeStates asynchronously.
        /// </summary>
        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");
            Game.MarshalAsync(() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
        }

        /// <summary>
        /// Sends sale_hide, either marshalled or direct depending on the flag.
        /// </summary>
        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_hide");
                Game.Marshal(() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
            }
        }

        /// <summary>
        /// Forwards a collect button click. Because the method is protected virtual, an override
        /// that skips base drops both the Info line and the public event. The null check makes a
        /// click with no subscribers a no-op.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");
            if (collectBtnClicked != null) { collectBtnClicked(); }
        }
        /// <summary>
        /// Forwards a PigBtn click to PigBtnClicked in the same way.
        /// </summary>
        protected virtual void OnPigBtnClicked()
        {
            Log.Info("PigBtnClicked");
            if (PigBtnClicked != null) { PigBtnClicked(); }
        }
        /// <summary>
        /// Forwards a close button click to closeBtnClicked.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) { closeBtnClicked(); }
        }
        /// <summary>
        /// Forwards an info button click to infoBtnClicked.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");
            if (infoBtnClicked != null) { infoBtnClicked(); }
        }
        /// <summary>
        /// Forwards a buy button click to BuyBtnClicked.
        /// </summary>
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");
            if (BuyBtnClicked != null) { BuyBtnClicked(); }
        }
        
        /// <summary>
        /// Removes all five handlers before base.Dispose, so the buttons stop calling into this
        /// view. The null checks let this run even on fields that were never set. Removing a
        /// handler that was never added is a no-op in C#.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
            if (_pigBtn != null) _pigBtn.Clicked -= OnPigBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnBuyBtnClicked;
            base.Dispose(disposing);
        }
    }
}
