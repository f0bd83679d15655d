/*
 * Wraps a loaded scene subtree as a view. The constructor adopts the root, and InitializeComponent
 * binds 38 named descendants into protected fields and hooks the five buttons' Clicked events.
 * Callers then drive the scene through paired methods that each send one fixed string to one bound
 * node's state machine. Button clicks run from ButtonNode.Clicked into virtual On methods, which
 * log and raise the matching public event. Dispose unhooks the buttons. The bound fields are
 * written only during construction, so every send method assumes construction finished without
 * throwing.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    /// <summary>
    /// Binds a scene subtree to typed fields by node name, sends named events to the state machines
    /// of those nodes, and raises C# events when the five buttons are clicked. The node names and
    /// event strings must match the scene exactly, because nothing here checks them beyond the
    /// lookups in InitializeComponent.
    /// </summary>
    public class FishingPiggyfeaturePiggyMainViewBase : Node
    {
        /// <summary>
        /// Holds the constructor's root argument, the same object added as this node's child. Every
        /// other field is found by searching below it, directly or through an intermediate parent
        /// that was bound first.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Parent for most lookups. giftsCollect, gifts, maxedOutStates, the five buttons and
        /// LoyaltyPointsText are all searched from here, so nearly every field below depends on
        /// this one binding successfully.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Scope for the first set of amount and itemHolder nodes. Its own state machine takes the
        /// events gifts_1 through gifts_4 and gifts_default.
        /// </summary>
        protected Node _giftsCollect;
        /// <summary>
        /// Has the same scene name "amount_3" as _giftsamount_3. The prefix in the field name
        /// records which parent it was found under, giftsCollect here, and that parent is what
        /// keeps the two apart.
        /// </summary>
        protected BitmapTextNode _giftsCollectamount_3;
        protected BitmapTextNode _giftsCollectamount_2;
        /// <summary>
        /// Typed only as Node, the loosest type used for lookups here, while the amount fields
        /// beside it must resolve to BitmapTextNode.
        /// </summary>
        protected Node _giftsCollectitemHolder_3;
        protected BitmapTextNode _giftsCollectamount_1;
        protected Node _giftsCollectitemHolder_2;
        protected Node _giftsCollectitemHolder_1;
        protected BitmapTextNode _giftsCollectamount_0;
        protected Node _giftsCollectitemHolder_0;
        /// <summary>
        /// Searched under Modes rather than under giftsCollect, so it may sit anywhere below Modes.
        /// Its Clicked event feeds OncollectBtnClicked and its state machine takes spund_play and
        /// spund_stop.
        /// </summary>
        protected ButtonNode _collectBtn;
        /// <summary>
        /// The scene name is capitalised here, while collectBtn, closeBtn and infoBtn are not. Each
        /// lookup string is copied as the scene spells it, so the mixed casing must stay.
        /// </summary>
        protected ButtonNode _pigBtn;
        /// <summary>
        /// Bound only so that maxedOut_show and maxedOut_hide can be sent to it. No child of it is
        /// bound.
        /// </summary>
        protected Node _maxedOutStates;
        /// <summary>
        /// Second scope for amount_0 to amount_3 and itemHolder_0 to itemHolder_3, and parent of
        /// the tooltip and the four multiplier flag nodes, so all of those are bound after it.
        /// </summary>
        protected Node _gifts;
        /// <summary>
        /// The field name and the lookup string share the same spelling. Renaming the field or its
        /// getter affects only code. Changing the string "toturialTooltip" requires the scene to
        /// change too.
        /// </summary>
        protected Node _toturialTooltip;
        /// <summary>
        /// Found under gifts. Compare _giftsCollectamount_3, which has the same scene name under
        /// giftsCollect.
        /// </summary>
        protected BitmapTextNode _giftsamount_3;
        protected BitmapTextNode _giftsamount_2;
        protected Node _giftsitemHolder_3;
        protected BitmapTextNode _giftsamount_1;
        protected Node _giftsitemHolder_1;
        protected Node _giftsitemHolder_2;
        protected BitmapTextNode _giftsamount_0;
        protected Node _giftsitemHolder_0;
        /// <summary>
        /// Each flag node is searched under gifts, and its text child is then searched under that
        /// flag node itself. That is why four fields can all bind a node named multiplierFlagText
        /// without colliding.
        /// </summary>
        protected Node _multiplierFlagStates_0;
        protected BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
        protected Node _multiplierFlagStates_1;
        protected BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
        protected Node _multiplierFlagStates_2;
        protected BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
        protected Node _multiplierFlagStates_3;
        protected BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
        /// <summary>
        /// The close and info buttons take the same four strings, dis, up, spund_play and
        /// spund_stop, but each send method targets only its own button's machine.
        /// </summary>
        protected ButtonNode _closeBtn;
        protected ButtonNode _infoBtn;
        /// <summary>
        /// Searched under Modes. No send method in this class targets it, so outside code reaches
        /// it only through the LoyaltyPointsText getter.
        /// </summary>
        protected BitmapTextNode _loyaltyPointsText;
        /// <summary>
        /// Parent of both saleBadgeStates and PriceText, so those two lookups run only after this
        /// one has succeeded.
        /// </summary>
        protected ButtonNode _buyBtn;
        protected Node _saleBadgeStates;
        /// <summary>
        /// Found under saleBadgeStates rather than directly under BuyBtn. It sits in the subtree
        /// whose state machine takes sale_show and sale_hide.
        /// </summary>
        protected BitmapTextNode _oldPriceText;
        protected BitmapTextNode _priceText;

        /// <summary>
        /// Returns the constructor argument itself, the same object that is this node's child, not
        /// a copy.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Each getter returns its bound field as it is. The getters are read-only, so outside code
        /// cannot rebind a node, while subclasses can through the protected fields.
        /// </summary>
        public Node Modes { get { return _modes; } }
        public Node GiftsCollect { get { return _giftsCollect; } }
        /// <summary>
        /// GiftsCollectamount_N and Giftsamount_N differ only by the parent they were found under.
        /// Choose between them by that parent; the index alone does not tell them apart.
        /// </summary>
        public BitmapTextNode GiftsCollectamount_3 { get { return _giftsCollectamount_3; } }
        public BitmapTextNode GiftsCollectamount_2 { get { return _giftsCollectamount_2; } }
        public Node GiftsCollectitemHolder_3 { get { return _giftsCollectitemHolder_3; } }
        public BitmapTextNode GiftsCollectamount_1 { get { return _giftsCollectamount_1; } }
        public Node GiftsCollectitemHolder_2 { get { return _giftsCollectitemHolder_2; } }
        public Node GiftsCollectitemHolder_1 { get { return _giftsCollectitemHolder_1; } }
        public BitmapTextNode GiftsCollectamount_0 { get { return _giftsCollectamount_0; } }
        public Node GiftsCollectitemHolder_0 { get { return _giftsCollectitemHolder_0; } }
        /// <summary>
        /// Outside code that wants click notifications should subscribe to the public events below.
        /// Those go through OncollectBtnClicked and its siblings, so subclass overrides and the log
        /// see every click.
        /// </summary>
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        public ButtonNode PigBtn { get { return _pigBtn; } }
        public Node MaxedOutStates { get { return _maxedOutStates; } }
        public Node Gifts { get { return _gifts; } }
        public Node ToturialTooltip { get { return _toturialTooltip; } }
        public BitmapTextNode Giftsamount_3 { get { return _giftsamount_3; } }
        public BitmapTextNode Giftsamount_2 { get { return _giftsamount_2; } }
        public Node GiftsitemHolder_3 { get { return _giftsitemHolder_3; } }
        public BitmapTextNode Giftsamount_1 { get { return _giftsamount_1; } }
        public Node GiftsitemHolder_1 { get { return _giftsitemHolder_1; } }
        public Node GiftsitemHolder_2 { get { return _giftsitemHolder_2; } }
        public BitmapTextNode Giftsamount_0 { get { return _giftsamount_0; } }
        public Node GiftsitemHolder_0 { get { return _giftsitemHolder_0; } }
        /// <summary>
        /// Indexes 0 to 3 map to the scene nodes multiplierFlagStates_0 to multiplierFlagStates_3.
        /// Each flag getter has a text getter with the same index, bound under that flag.
        /// </summary>
        public Node MultiplierFlagStates_0 { get { return _multiplierFlagStates_0; } }
        public BitmapTextNode MultiplierFlagStates_0multiplierFlagText { get { return _multiplierFlagStates_0multiplierFlagText; } }
        public Node MultiplierFlagStates_1 { get { return _multiplierFlagStates_1; } }
        public BitmapTextNode MultiplierFlagStates_1multiplierFlagText { get { return _multiplierFlagStates_1multiplierFlagText; } }
        public Node MultiplierFlagStates_2 { get { return _multiplierFlagStates_2; } }
        public BitmapTextNode MultiplierFlagStates_2multiplierFlagText { get { return _multiplierFlagStates_2multiplierFlagText; } }
        public Node MultiplierFlagStates_3 { get { return _multiplierFlagStates_3; } }
        public BitmapTextNode MultiplierFlagStates_3multiplierFlagText { get { return _multiplierFlagStates_3multiplierFlagText; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
        public ButtonNode BuyBtn { get { return _buyBtn; } }
        public Node SaleBadgeStates { get { return _saleBadgeStates; } }
        public BitmapTextNode OldPriceText { get { return _oldPriceText; } }
        public BitmapTextNode PriceText { get { return _priceText; } }

        /// <summary>
        /// Raised from OncollectBtnClicked. The name starts lower case, while PigBtnClicked and
        /// BuyBtnClicked start upper case, following each button's scene name, so subscribers must
        /// use the exact casing.
        /// </summary>
        public event Action collectBtnClicked;
        public event Action PigBtnClicked;
        /// <summary>
        /// Handlers run on whatever thread raises ButtonNode.Clicked. The On methods add no
        /// marshalling of their own.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action infoBtnClicked;
        public event Action BuyBtnClicked;

        /// <summary>
        /// The root node is adopted as this node's only child, so it must not be attached
        /// elsewhere. Its Game and ContentManager are passed to the base constructor, so a null
        /// root fails before any lookup runs.
        /// </summary>
        public FishingPiggyfeaturePiggyMainViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Log is a static field declared at the end of the class. Static initialisation
            // completes before any instance constructor runs, so it is already set here. This line
            // runs after the base constructor, because the base call comes first.
            Log.Trace("Constructor");
            // BoundingRect is copied from the root so this wrapper reports the same bounds as the
            // scene it wraps. This copy is taken once and does not follow later changes to the
            // root.
            BoundingRect = root.BoundingRect;
            // The child is added before the lookups run, so if a lookup throws, the root is
            // already this node's child when the exception leaves the constructor. The lookups
            // start from root, not from this node, so the order does not change what they find.
            AddChild(root);
            // Runs last so that all fields are bound and the click handlers attached before the
            // constructor returns. If any lookup throws, construction fails and no handler is
            // attached.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line. The base call keeps the start-up behaviour of Node, so a
        /// subclass overriding this should also reach base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Detaches nothing. Click handlers are removed only in Dispose, so they stay attached
        /// across deinitialise and a later initialise.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup searches breadth-first inside the node that owns it rather than from the
        /// root. This keeps nodes with the same name apart: "amount_0" through "amount_3" and
        /// "itemHolder_0" through "itemHolder_3" exist under both giftsCollect and gifts, and
        /// "multiplierFlagText" exists under each of the four flag nodes. Parents are bound before
        /// their children, so moving a line above the line that binds its parent would dereference
        /// null. A missing or wrongly typed node throws ViewVerificationException that names the
        /// field, so a scene that does not match fails at construction rather than later. Button
        /// handlers are attached only after every lookup has passed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _giftsCollect = _modes.BfSearch<Node>("giftsCollect");
            if(_giftsCollect == null) throw new ViewVerificationException("Can not find field _giftsCollect");
            _giftsCollectamount_3 = _giftsCollect.BfSearch<BitmapTextNode>("amount_3");
            if(_giftsCollectamount_3 == null) throw new ViewVerificationException("Can not find field _giftsCollectamount_3");
            _giftsCollectamount_2 = _giftsCollect.BfSearch<BitmapTextNode>("amount_2");
            if(_giftsCollectamount_2 == null) throw new ViewVerificationException("Can not find field _giftsCollectamount_2");
            _giftsCollectitemHolder_3 = _giftsCollect.BfSearch<Node>("itemHolder_3");
            if(_giftsCollectitemHolder_3 == null) throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_3");
            _giftsCollectamount_1 = _giftsCollect.BfSearch<BitmapTextNode>("amount_1");
            if(_giftsCollectamount_1 == null) throw new ViewVerificationException("Can not find field _giftsCollectamount_1");
            _giftsCollectitemHolder_2 = _giftsCollect.BfSearch<Node>("itemHolder_2");
            if(_giftsCollectitemHolder_2 == null) throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_2");
            _giftsCollectitemHolder_1 = _giftsCollect.BfSearch<Node>("itemHolder_1");
            if(_giftsCollectitemHolder_1 == null) throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_1");
            _giftsCollectamount_0 = _giftsCollect.BfSearch<BitmapTextNode>("amount_0");
            if(_giftsCollectamount_0 == null) throw new ViewVerificationException("Can not find field _giftsCollectamount_0");
            _giftsCollectitemHolder_0 = _giftsCollect.BfSearch<Node>("itemHolder_0");
            if(_giftsCollectitemHolder_0 == null) throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_0");
            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
            if(_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
            _pigBtn = _modes.BfSearch<ButtonNode>("PigBtn");
            if(_pigBtn == null) throw new ViewVerificationException("Can not find field _pigBtn");
            _maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");
            if(_maxedOutStates == null) throw new ViewVerificationException("Can not find field _maxedOutStates");
            _gifts = _modes.BfSearch<Node>("gifts");
            if(_gifts == null) throw new ViewVerificationException("Can not find field _gifts");
            _toturialTooltip = _gifts.BfSearch<Node>("toturialTooltip");
            if(_toturialTooltip == null) throw new ViewVerificationException("Can not find field _toturialTooltip");
            _giftsamount_3 = _gifts.BfSearch<BitmapTextNode>("amount_3");
            if(_giftsamount_3 == null) throw new ViewVerificationException("Can not find field _giftsamount_3");
            _giftsamount_2 = _gifts.BfSearch<BitmapTextNode>("amount_2");
            if(_giftsamount_2 == null) throw new ViewVerificationException("Can not find field _giftsamount_2");
            _giftsitemHolder_3 = _gifts.BfSearch<Node>("itemHolder_3");
            if(_giftsitemHolder_3 == null) throw new ViewVerificationException("Can not find field _giftsitemHolder_3");
            _giftsamount_1 = _gifts.BfSearch<BitmapTextNode>("amount_1");
            if(_giftsamount_1 == null) throw new ViewVerificationException("Can not find field _giftsamount_1");
            _giftsitemHolder_1 = _gifts.BfSearch<Node>("itemHolder_1");
            if(_giftsitemHolder_1 == null) throw new ViewVerificationException("Can not find field _giftsitemHolder_1");
            _giftsitemHolder_2 = _gifts.BfSearch<Node>("itemHolder_2");
            if(_giftsitemHolder_2 == null) throw new ViewVerificationException("Can not find field _giftsitemHolder_2");
            _giftsamount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");
            if(_giftsamount_0 == null) throw new ViewVerificationException("Can not find field _giftsamount_0");
            _giftsitemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0");
            if(_giftsitemHolder_0 == null) throw new ViewVerificationException("Can not find field _giftsitemHolder_0");
            _multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0");
            if(_multiplierFlagStates_0 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");
            _multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");
            if(_multiplierFlagStates_0multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");
            _multiplierFlagStates_1 = _gifts.BfSearch<Node>("multiplierFlagStates_1");
            if(_multiplierFlagStates_1 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_1");
            _multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<BitmapTextNode>("multiplierFlagText");
            if(_multiplierFlagStates_1multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_1multiplierFlagText");
            _multiplierFlagStates_2 = _gifts.BfSearch<Node>("multiplierFlagStates_2");
            if(_multiplierFlagStates_2 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_2");
            _multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<BitmapTextNode>("multiplierFlagText");
            if(_multiplierFlagStates_2multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_2multiplierFlagText");
            _multiplierFlagStates_3 = _gifts.BfSearch<Node>("multiplierFlagStates_3");
            if(_multiplierFlagStates_3 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_3");
            _multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<BitmapTextNode>("multiplierFlagText");
            if(_multiplierFlagStates_3multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_3multiplierFlagText");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if(_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _loyaltyPointsText = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if(_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            _buyBtn = _modes.BfSearch<ButtonNode>("BuyBtn");
            if(_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");
            if(_saleBadgeStates == null) throw new ViewVerificationException("Can not find field _saleBadgeStates");
            _oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");
            if(_oldPriceText == null) throw new ViewVerificationException("Can not find field _oldPriceText");
            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if(_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
            _collectBtn.Clicked += OncollectBtnClicked;
            _pigBtn.Clicked += OnPigBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _infoBtn.Clicked += OninfoBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
        }

        /// <summary>
        /// Every event method comes as a pair. The plain method queues the send on the game context
        /// through MarshalAsync and returns at once. The _Sync method uses Marshal, which waits for
        /// the send to run on that context. Passing marshal false sends on the calling thread and
        /// skips the log line, so callers should do that only when they are already on the game
        /// context. The event string must match a transition in the node's state machine.
        /// </summary>
        public void Modes_break_anim_0()
        {
            // Logged on the caller's thread at the time of queuing, so the log line can appear
            // before the state machine receives the event.
            Log.Info("Sending event Modes break_anim_0");
            // The lambda reads _modes and builds the ParamEvent when it runs on the game context,
            // not when it is queued. The method returns without waiting, so the next line of the
            // caller cannot assume the transition has happened.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
        }

        /// <summary>
        /// With marshal false, the send runs immediately on the caller's thread and nothing is
        /// logged.
        /// </summary>
        public void Modes_break_anim_0_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a bare call such as Modes_break_anim_0_Sync() logs and
            // waits.
            if(marshal)
            {
                Log.Info("Sending event Modes break_anim_0");
                // Example: after Modes_break_anim_0_Sync(), a read of _modes's state on the
                // caller's side comes after break_anim_0 was handled. After Modes_break_anim_0(),
                // that same read can come first.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
            }
            else
            {
                // No log line on this path, so direct sends do not appear in the log. The send has
                // run by the time this method returns.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"));
            }
        }
        /// <summary>
        /// Same shape as the break_anim_0 pair, and only the event string differs. Adding another
        /// anim index means copying a pair and changing every string in it, log text included.
        /// </summary>
        public void Modes_break_anim_1()
        {
            Log.Info("Sending event Modes break_anim_1");
            // The log text and the event string are written separately. Keep them in step when
            // editing, or the log will name an event other than the one sent.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
        }

        public void Modes_break_anim_1_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// "break_auto" and the "_auto" variants below are separate events from "break" and the
        /// anim ones. Which transition each event drives is defined only in the scene's state
        /// machine.
        /// </summary>
        public void Modes_break_auto()
        {
            Log.Info("Sending event Modes break_auto");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
        }

        public void Modes_break_auto_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Through this class, Modes accepts seven strings: break, break_auto, break_anim_0,
        /// break_anim_1, break_anim_0_auto, break_anim_1_auto and default. Plain break is the only
        /// break event without an index or the _auto suffix.
        /// </summary>
        public void Modes_break()
        {
            Log.Info("Sending event Modes break");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
        }

        public void Modes_break_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// The order in which these methods are declared carries no meaning, because each one sends
        /// a single fixed string and keeps no state between calls.
        /// </summary>
        public void Modes_break_anim_1_auto()
        {
            Log.Info("Sending event Modes break_anim_1_auto");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
        }

        public void Modes_break_anim_1_auto_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes break_anim_1_auto");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"));
            }
        }
        public void Modes_break_anim_0_auto()
        {
            Log.Info("Sending event Modes break_anim_0_auto");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
        }

        public void Modes_break_anim_0_auto_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Sends "default" to the Modes state machine. The effect depends entirely on the
        /// transitions defined in the scene.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Use this form when a later step must run only after default has been handled by the
        /// Modes machine. The queued form gives no such ordering with the caller's own code.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// giftsCollect and gifts both take the events "gifts_1" through "gifts_4" and
        /// "gifts_default", but each method sends only to its own node. The two machines do not
        /// change together unless both methods are called.
        /// </summary>
        public void giftsCollect_gifts_4()
        {
            // Method names put the target node first and the event second, so giftsCollect_gifts_4
            // means the event gifts_4 sent to the node giftsCollect.
            Log.Info("Sending event giftsCollect gifts_4");
            ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
        }

        /// <summary>
        /// Example: giftsCollect_gifts_4_Sync() followed by gifts_gifts_4_Sync() delivers gifts_4
        /// to giftsCollect first and to gifts second, and each send is waited on before the next
        /// starts.
        /// </summary>
        public void giftsCollect_gifts_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event giftsCollect gifts_4");
                ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
            }
            else
            {
                _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
            }
        }
        /// <summary>
        /// The number is part of the event string, not an argument. No method sends a gifts event
        /// for a value outside 1 to 4, so each count maps to its own method.
        /// </summary>
        public void giftsCollect_gifts_3()
        {
            Log.Info("Sending event giftsCollect gifts_3");
            ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
        }

        public void giftsCollect_gifts_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event giftsCollect gifts_3");
                ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
            }
            else
            {
                _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
            }
        }
        public void giftsCollect_gifts_2()
        {
            Log.Info("Sending event giftsCollect gifts_2");
            ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
        }

        public void giftsCollect_gifts_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event giftsCollect gifts_2");
                ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
            }
            else
            {
                _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
            }
        }
        public void giftsCollect_gifts_1()
        {
            Log.Info("Sending event giftsCollect gifts_1");
            ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
        }

        public void giftsCollect_gifts_1_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Sends gifts_default only to giftsCollect. The gifts node needs gifts_gifts_default to
        /// receive the same string.
        /// </summary>
        public void giftsCollect_gifts_default()
        {
            Log.Info("Sending event giftsCollect gifts_default");
            ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
        }

        public void giftsCollect_gifts_default_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// The event string is spelled "spund_play" here because that is how the scene names it.
        /// Correcting the spelling in only one place would break the match, since strings are
        /// matched exactly.
        /// </summary>
        public void collectBtn_spund_play()
        {
            // The log text uses the same spelling as the event string, so a search of the log for
            // spund_play finds these sends.
            Log.Info("Sending event collectBtn spund_play");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        public void collectBtn_spund_play_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Each of collectBtn, closeBtn, infoBtn and BuyBtn has its own spund_play and spund_stop
        /// pair. A send reaches only the button named in the method.
        /// </summary>
        public void collectBtn_spund_stop()
        {
            Log.Info("Sending event collectBtn spund_stop");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        public void collectBtn_spund_stop_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// "maxedOut_show" and "maxedOut_hide" are separate events. Sending one twice relies on the
        /// state machine to handle the repeat.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");
            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
        }

        /// <summary>
        /// With marshal true, this waits until maxedOut_show has been handled, so a maxedOut_hide
        /// sent afterwards from the same caller cannot arrive first.
        /// </summary>
        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_show");
                ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            }
        }
        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
        }

        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Targets _gifts, which was found under Modes alongside giftsCollect. The string matches
        /// giftsCollect_gifts_4, but the receiving machine is different.
        /// </summary>
        public void gifts_gifts_4()
        {
            Log.Info("Sending event gifts gifts_4");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
        }

        public void gifts_gifts_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event gifts gifts_4");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
            }
        }
        public void gifts_gifts_3()
        {
            Log.Info("Sending event gifts gifts_3");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
        }

        public void gifts_gifts_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event gifts gifts_3");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
            }
        }
        public void gifts_gifts_2()
        {
            Log.Info("Sending event gifts gifts_2");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
        }

        public void gifts_gifts_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event gifts gifts_2");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
            }
        }
        public void gifts_gifts_1()
        {
            Log.Info("Sending event gifts gifts_1");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
        }

        public void gifts_gifts_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event gifts gifts_1");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
            }
        }
        public void gifts_gifts_default()
        {
            Log.Info("Sending event gifts gifts_default");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
        }

        public void gifts_gifts_default_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// The tooltip has three events: "tooltip_hide", "tooltip_show" and "tooltip_empty".
        /// "tooltip_empty" is an event of its own, not an alias of hide.
        /// </summary>
        public void toturialTooltip_tooltip_hide()
        {
            // The tooltip was bound under gifts, but this send addresses the tooltip's own state
            // machine directly, so no event to gifts is needed first.
            Log.Info("Sending event toturialTooltip tooltip_hide");
            ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
        }

        public void toturialTooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event toturialTooltip tooltip_hide");
                ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
            }
            else
            {
                _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }
        public void toturialTooltip_tooltip_show()
        {
            Log.Info("Sending event toturialTooltip tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }

        public void toturialTooltip_tooltip_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event toturialTooltip tooltip_show");
                ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
            }
            else
            {
                _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }
        public void toturialTooltip_tooltip_empty()
        {
            Log.Info("Sending event toturialTooltip tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        /// <summary>
        /// tooltip_empty has its own pair, like show and hide. That makes three strings and six
        /// methods for this one node.
        /// </summary>
        public void toturialTooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// The four flag nodes share the event names "flag_show" and "flag_hide". The index in the
        /// method name picks the node, so multiplierFlagStates_2_flag_show affects only
        /// _multiplierFlagStates_2.
        /// </summary>
        public void multiplierFlagStates_0_flag_show()
        {
            // Each of the four flag indexes gets a show pair and a hide pair, so the flag nodes
            // have sixteen send methods in all.
            Log.Info("Sending event multiplierFlagStates_0 flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }
        public void multiplierFlagStates_0_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }
        public void multiplierFlagStates_1_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_1 flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        public void multiplierFlagStates_1_flag_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event multiplierFlagStates_1 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }
        public void multiplierFlagStates_1_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_1 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        public void multiplierFlagStates_1_flag_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event multiplierFlagStates_1 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }
        public void multiplierFlagStates_2_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_2 flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        public void multiplierFlagStates_2_flag_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event multiplierFlagStates_2 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }
        public void multiplierFlagStates_2_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_2 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        public void multiplierFlagStates_2_flag_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event multiplierFlagStates_2 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }
        /// <summary>
        /// Index 3 is the last flag node bound. No send method takes the index as a value, so
        /// callers map an index to one of the four method sets themselves.
        /// </summary>
        public void multiplierFlagStates_3_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_3 flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        public void multiplierFlagStates_3_flag_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event multiplierFlagStates_3 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }
        public void multiplierFlagStates_3_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_3 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        public void multiplierFlagStates_3_flag_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event multiplierFlagStates_3 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }
        /// <summary>
        /// "dis" and "up" drive the close button's visual states through its state machine. These
        /// events do not detach the Clicked handler.
        /// </summary>
        public void closeBtn_dis()
        {
            Log.Info("Sending event closeBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void closeBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn dis");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        public void closeBtn_up()
        {
            Log.Info("Sending event closeBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void closeBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// closeBtn takes four events through this class, dis, up, spund_play and spund_stop, the
        /// same four strings as infoBtn.
        /// </summary>
        public void closeBtn_spund_play()
        {
            Log.Info("Sending event closeBtn spund_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        public void closeBtn_spund_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn spund_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }
        public void closeBtn_spund_stop()
        {
            Log.Info("Sending event closeBtn spund_stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        public void closeBtn_spund_stop_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Same pattern as the close button: "dis" and "up" are sent to the info button's own state
        /// machine.
        /// </summary>
        public void infoBtn_dis()
        {
            Log.Info("Sending event infoBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void infoBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event infoBtn dis");
                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        public void infoBtn_up()
        {
            Log.Info("Sending event infoBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void infoBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Even though both buttons use the string spund_play, a send to infoBtn does not reach
        /// closeBtn's machine.
        /// </summary>
        public void infoBtn_spund_play()
        {
            Log.Info("Sending event infoBtn spund_play");
            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        public void infoBtn_spund_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event infoBtn spund_play");
                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }
        public void infoBtn_spund_stop()
        {
            Log.Info("Sending event infoBtn spund_stop");
            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        public void infoBtn_spund_stop_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// BuyBtn gets only the spund pair, not dis or up, so this class offers no way to send
        /// those two strings to it.
        /// </summary>
        public void BuyBtn_spund_play()
        {
            Log.Info("Sending event BuyBtn spund_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        public void BuyBtn_spund_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BuyBtn spund_play");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }
        public void BuyBtn_spund_stop()
        {
            Log.Info("Sending event BuyBtn spund_stop");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        public void BuyBtn_spund_stop_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// OldPriceText is bound inside saleBadgeStates, while PriceText is bound directly under
        /// BuyBtn. The two texts sit in different subtrees.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            // saleBadgeStates lives under BuyBtn, so these events go to a child of the button
            // rather than to the button's own state machine.
            Log.Info("Sending event saleBadgeStates sale_show");
            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
        }

        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// These methods only send the event. The contents of OldPriceText and PriceText are not
        /// touched here.
        /// </summary>
        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");
            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
        }

        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Called from ButtonNode.Clicked. Overrides may add behaviour, but they must call base or
        /// raise the event themselves, or subscribers will not hear the click. When there are no
        /// subscribers, the click is only logged.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            // Logged before the null check, so every click is logged exactly once, whether or not
            // anyone is subscribed.
            Log.Info("collectBtnClicked");
            // With several subscribers, the multicast delegate calls them in subscription order.
            // An exception in one stops the rest and propagates back into the Clicked dispatch of
            // the button.
            if(collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }
        /// <summary>
        /// Same contract as OncollectBtnClicked, for PigBtn.
        /// </summary>
        protected virtual void OnPigBtnClicked()
        {
            Log.Info("PigBtnClicked");
            if(PigBtnClicked != null)
            {
                // If a handler throws, the exception leaves OnPigBtnClicked and returns to
                // whatever raised ButtonNode.Clicked. Nothing here catches it.
                PigBtnClicked();
            }
        }
        /// <summary>
        /// Same contract as OncollectBtnClicked, for closeBtn.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if(closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
        /// <summary>
        /// Same contract as OncollectBtnClicked, for infoBtn.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");
            if(infoBtnClicked != null)
            {
                infoBtnClicked();
            }
        }
        /// <summary>
        /// Same contract as OncollectBtnClicked, for BuyBtn.
        /// </summary>
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");
            if(BuyBtnClicked != null)
            {
                BuyBtnClicked();
            }
        }
        /// <summary>
        /// Handlers are detached before base disposal so the buttons stop calling into this object.
        /// The null checks cover a construction that threw before the buttons were bound.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // If a lookup threw after _collectBtn was bound, the field is non-null here even
            // though no handler was attached, because handlers are attached only after all 38
            // lookups pass.
            if(_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
            if(_pigBtn != null) _pigBtn.Clicked -= OnPigBtnClicked;
            if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if(_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
            if(_buyBtn != null) _buyBtn.Clicked -= OnBuyBtnClicked;
            // Called after the five detaches. The public click events keep their subscribers,
            // because nothing here clears them. They go quiet only because the buttons no longer
            // call the On methods.
            base.Dispose(disposing);
        }
        /// <summary>
        /// One logger is shared by all instances of this class. It is named after the class, so log
        /// filtering by that name catches every instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingPiggyfeaturePiggyMainViewBase");
    }
}
