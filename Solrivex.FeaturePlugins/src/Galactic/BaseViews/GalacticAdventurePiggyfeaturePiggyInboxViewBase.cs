/*
 * Wraps a scene subtree as a view. The constructor adopts the given root node as a child, then
 * looks up a fixed set of named descendants and keeps them in fields, throwing
 * ViewVerificationException at the first name that comes back null. Callers read those nodes
 * through getters, drive their state machines through paired methods that each send one string
 * event, and subscribe to the two click events forwarded from the buttons. Nested lookups search
 * under a node found just before them, so a parent is always resolved before its children. Dispose
 * detaches the click handlers that InitializeComponent attached last.
 */
#pragma warning disable 1591
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Events = Pulse.Events;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// Derives from Node, so the wrapper itself sits in the scene graph with the supplied root as
    /// its only added child. Every protected field below is assigned once, inside
    /// InitializeComponent, during construction, and is not reassigned anywhere in this class.
    /// </summary>
    public class GalacticAdventurePiggyfeaturePiggyInboxViewBase : Node
    {
        /// <summary>
        /// The node passed to the constructor; each other field is found by a search that starts
        /// here or under a node found from here.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found directly from _root; its Clicked event feeds OnCloseBtnClicked, and it also
        /// receives the hide, up and click_sound events below.
        /// </summary>
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _loyaltyPointsText;
        /// <summary>
        /// Found from _root, then used as the search scope for both _saleBadgeStates and
        /// _priceText.
        /// </summary>
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Searched under _buyBtn rather than _root, and itself the scope for _oldPriceText, giving
        /// a three-level chain root, buyBtn, saleBadgeStates.
        /// </summary>
        protected Node _saleBadgeStates;
        protected BitmapTextNode _oldPriceText;
        /// <summary>
        /// Searched from _buyBtn, not from _saleBadgeStates, so it sits beside the badge rather
        /// than inside it.
        /// </summary>
        protected BitmapTextNode _priceText;
        /// <summary>
        /// Scope for every amount_N, itemHolder_N and numbered multiplierFlagStates_N lookup; N
        /// runs from 0 to 4 for each of the three groups.
        /// </summary>
        protected Node _gifts;
        protected BitmapTextNode _amount_4;
        protected BitmapTextNode _amount_3;
        protected Node _itemHolder_4;
        protected BitmapTextNode _amount_2;
        protected Node _itemHolder_3;
        protected BitmapTextNode _amount_1;
        protected Node _itemHolder_2;
        protected Node _multiplierFlagStates_4;
        /// <summary>
        /// Each numbered flag node holds its own child named multiplierFlagText, and this field
        /// keeps the one under _multiplierFlagStates_4; the 3, 2, 1, 0 and Logo text fields follow
        /// the same pattern, so the shared name is told apart only by the parent it is searched
        /// from.
        /// </summary>
        protected BitmapTextNode _multiplierFlagStates_4multiplierFlagText;
        protected Node _itemHolder_1;
        protected Node _multiplierFlagStates_3;
        protected BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
        protected BitmapTextNode _amount_0;
        protected Node _multiplierFlagStates_2;
        protected BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
        protected Node _itemHolder_0;
        protected Node _multiplierFlagStates_1;
        protected BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
        protected Node _multiplierFlagStates_0;
        protected BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
        /// <summary>
        /// Found from _root and used as the scope for _multiplierFlagStatesLogo, a flag kept
        /// outside _gifts.
        /// </summary>
        protected Node _logoTextStates;
        protected Node _multiplierFlagStatesLogo;
        protected BitmapTextNode _multiplierFlagStatesLogomultiplierFlagText;
        /// <summary>
        /// Searched from _root; it is a target for state events only and has no child fields.
        /// </summary>
        protected Node _maxedOutStates;
        /// <summary>
        /// Each getter returns its field as assigned; after a constructor that completed, none of
        /// them is null, because any lookup that returned null threw before the object could be
        /// used.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
        public ButtonNode BuyBtn { get { return _buyBtn; } }
        public Node SaleBadgeStates { get { return _saleBadgeStates; } }
        public BitmapTextNode OldPriceText { get { return _oldPriceText; } }
        public BitmapTextNode PriceText { get { return _priceText; } }
        public Node Gifts { get { return _gifts; } }
        public BitmapTextNode Amount_4 { get { return _amount_4; } }
        public BitmapTextNode Amount_3 { get { return _amount_3; } }
        public Node ItemHolder_4 { get { return _itemHolder_4; } }
        public BitmapTextNode Amount_2 { get { return _amount_2; } }
        public Node ItemHolder_3 { get { return _itemHolder_3; } }
        public BitmapTextNode Amount_1 { get { return _amount_1; } }
        public Node ItemHolder_2 { get { return _itemHolder_2; } }
        public Node MultiplierFlagStates_4 { get { return _multiplierFlagStates_4; } }
        public BitmapTextNode MultiplierFlagStates_4multiplierFlagText { get { return _multiplierFlagStates_4multiplierFlagText; } }
        public Node ItemHolder_1 { get { return _itemHolder_1; } }
        public Node MultiplierFlagStates_3 { get { return _multiplierFlagStates_3; } }
        public BitmapTextNode MultiplierFlagStates_3multiplierFlagText { get { return _multiplierFlagStates_3multiplierFlagText; } }
        public BitmapTextNode Amount_0 { get { return _amount_0; } }
        public Node MultiplierFlagStates_2 { get { return _multiplierFlagStates_2; } }
        public BitmapTextNode MultiplierFlagStates_2multiplierFlagText { get { return _multiplierFlagStates_2multiplierFlagText; } }
        public Node ItemHolder_0 { get { return _itemHolder_0; } }
        public Node MultiplierFlagStates_1 { get { return _multiplierFlagStates_1; } }
        public BitmapTextNode MultiplierFlagStates_1multiplierFlagText { get { return _multiplierFlagStates_1multiplierFlagText; } }
        public Node MultiplierFlagStates_0 { get { return _multiplierFlagStates_0; } }
        public BitmapTextNode MultiplierFlagStates_0multiplierFlagText { get { return _multiplierFlagStates_0multiplierFlagText; } }
        public Node LogoTextStates { get { return _logoTextStates; } }
        public Node MultiplierFlagStatesLogo { get { return _multiplierFlagStatesLogo; } }
        public BitmapTextNode MultiplierFlagStatesLogomultiplierFlagText { get { return _multiplierFlagStatesLogomultiplierFlagText; } }
        public Node MaxedOutStates { get { return _maxedOutStates; } }
        /// <summary>
        /// Raised by OnCloseBtnClicked each time _closeBtn fires Clicked; handlers run on whatever
        /// thread raised Clicked, since nothing here passes through ContextMarshaller.
        /// </summary>
        public event Action CloseBtnClicked;
        /// <summary>
        /// Raised by OnbuyBtnClicked each time _buyBtn fires Clicked, with the same threading as
        /// CloseBtnClicked.
        /// </summary>
        public event Action buyBtnClicked;
        /// <summary>
        /// root must not be null: its Game and ContentManager are read for the base constructor
        /// before the body runs, so a null root fails with NullReferenceException. A missing named
        /// node throws from the constructor itself, so no half-built instance is returned to the
        /// caller.
        /// </summary>
        public GalacticAdventurePiggyfeaturePiggyInboxViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so the wrapper covers the same area as the content it
            // wraps; the wrapper adds no visuals of its own.
            BoundingRect = root.BoundingRect;
            // Attached before the lookups; the searches start from root, not from this wrapper, so
            // each name is resolved within the supplied subtree.
            AddChild(root);
            // The last step of construction; every field and both click subscriptions are in place
            // once it returns.
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds only a trace line around the base behaviour; an override in a subclass that drops
        /// the base call would skip whatever Node does on initialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// Trace-only counterpart of OnInitialize, again deferring all work to the base class.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves every field by name with BfSearch, checking each result for null at once. The
        /// order matters: a nested search uses a field assigned a few lines earlier, so moving the
        /// _oldPriceText lookup above _saleBadgeStates would call BfSearch on null. The exception
        /// message names the field, not the scene name; a missing "buyBtn" node is reported as
        /// _buyBtn. The two Clicked subscriptions come after every lookup, so they are attached
        /// only when all nodes were found.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            _buyBtn = _root.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");
            if (_saleBadgeStates == null) throw new ViewVerificationException("Can not find field _saleBadgeStates");
            _oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");
            if (_oldPriceText == null) throw new ViewVerificationException("Can not find field _oldPriceText");
            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
            _gifts = _root.BfSearch<Node>("gifts");
            if (_gifts == null) throw new ViewVerificationException("Can not find field _gifts");
            _amount_4 = _gifts.BfSearch<BitmapTextNode>("amount_4");
            if (_amount_4 == null) throw new ViewVerificationException("Can not find field _amount_4");
            _amount_3 = _gifts.BfSearch<BitmapTextNode>("amount_3");
            if (_amount_3 == null) throw new ViewVerificationException("Can not find field _amount_3");
            _itemHolder_4 = _gifts.BfSearch<Node>("itemHolder_4");
            if (_itemHolder_4 == null) throw new ViewVerificationException("Can not find field _itemHolder_4");
            _amount_2 = _gifts.BfSearch<BitmapTextNode>("amount_2");
            if (_amount_2 == null) throw new ViewVerificationException("Can not find field _amount_2");
            _itemHolder_3 = _gifts.BfSearch<Node>("itemHolder_3");
            if (_itemHolder_3 == null) throw new ViewVerificationException("Can not find field _itemHolder_3");
            _amount_1 = _gifts.BfSearch<BitmapTextNode>("amount_1");
            if (_amount_1 == null) throw new ViewVerificationException("Can not find field _amount_1");
            _itemHolder_2 = _gifts.BfSearch<Node>("itemHolder_2");
            if (_itemHolder_2 == null) throw new ViewVerificationException("Can not find field _itemHolder_2");
            _multiplierFlagStates_4 = _gifts.BfSearch<Node>("multiplierFlagStates_4");
            if (_multiplierFlagStates_4 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_4");
            _multiplierFlagStates_4multiplierFlagText = _multiplierFlagStates_4.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_4multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_4multiplierFlagText");
            _itemHolder_1 = _gifts.BfSearch<Node>("itemHolder_1");
            if (_itemHolder_1 == null) throw new ViewVerificationException("Can not find field _itemHolder_1");
            _multiplierFlagStates_3 = _gifts.BfSearch<Node>("multiplierFlagStates_3");
            if (_multiplierFlagStates_3 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_3");
            _multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_3multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_3multiplierFlagText");
            _amount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");
            if (_amount_0 == null) throw new ViewVerificationException("Can not find field _amount_0");
            _multiplierFlagStates_2 = _gifts.BfSearch<Node>("multiplierFlagStates_2");
            if (_multiplierFlagStates_2 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_2");
            _multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_2multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_2multiplierFlagText");
            _itemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0");
            if (_itemHolder_0 == null) throw new ViewVerificationException("Can not find field _itemHolder_0");
            _multiplierFlagStates_1 = _gifts.BfSearch<Node>("multiplierFlagStates_1");
            if (_multiplierFlagStates_1 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_1");
            _multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_1multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_1multiplierFlagText");
            _multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0");
            if (_multiplierFlagStates_0 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");
            _multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_0multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");
            _logoTextStates = _root.BfSearch<Node>("logoTextStates");
            if (_logoTextStates == null) throw new ViewVerificationException("Can not find field _logoTextStates");
            _multiplierFlagStatesLogo = _logoTextStates.BfSearch<Node>("multiplierFlagStatesLogo");
            if (_multiplierFlagStatesLogo == null) throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogo");
            _multiplierFlagStatesLogomultiplierFlagText = _multiplierFlagStatesLogo.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStatesLogomultiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogomultiplierFlagText");
            _maxedOutStates = _root.BfSearch<Node>("maxedOutStates");
            if (_maxedOutStates == null) throw new ViewVerificationException("Can not find field _maxedOutStates");
            _closeBtn.Clicked += new Action(OnCloseBtnClicked);
            _buyBtn.Clicked += new Action(OnbuyBtnClicked);
        }
        #region Generated Code
        #region State Methods
        /// <summary>
        /// State methods come in pairs. This plain form logs, then hands the SendEvent call to
        /// ContextMarshaller.MarshalAsync together with Game; its _Sync twin uses
        /// ContextMarshaller.Marshal by default. Each call builds a new ParamEvent&lt;string&gt;
        /// carrying the event name, and what that name does is decided by the target node's state
        /// machine.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal false the call bypasses ContextMarshaller and the log line alike, and runs
        /// SendEvent directly on the calling thread; the default true gives the marshalled, logged
        /// path.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("hide")));
            }
            else
            {
                // The unmarshalled branch: the event reaches the state machine before this method
                // returns, on the caller's own thread.
                _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to the same close button state machine as the hide pair above, through the
        /// same marshalling choice.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("up")));
        }
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the close button; the node event names carry no prefix, and
        /// only the method name adds "CloseBtn".
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_play")));
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the close button, the last of the four close button event
        /// pairs.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Targets the badge found under the buy button, not the button itself, so the buy button's
        /// own state machine never sees "sale_show".
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");
            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Events.ParamEvent<string>("sale_show")));
        }
        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_show");
                ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Events.ParamEvent<string>("sale_show")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new Events.ParamEvent<string>("sale_show"));
            }
        }

        /// <summary>
        /// Sends "sale_hide" to the same badge node; this pair and the show pair above are the only
        /// events this class sends it.
        /// </summary>
        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");
            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Events.ParamEvent<string>("sale_hide")));
        }
        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_hide");
                ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Events.ParamEvent<string>("sale_hide")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new Events.ParamEvent<string>("sale_hide"));
            }
        }

        /// <summary>
        /// gifts_5 down to gifts_1 and gifts_default all go to the single _gifts state machine; no
        /// method here sends events to the item holders or amount texts directly.
        /// </summary>
        public void gifts_gifts_5()
        {
            Log.Info("Sending event gifts gifts_5");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_5")));
        }
        public void gifts_gifts_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_5");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_5")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_5"));
            }
        }

        /// <summary>
        /// Sends "gifts_4" to _gifts through the same pattern as gifts_5.
        /// </summary>
        public void gifts_gifts_4()
        {
            Log.Info("Sending event gifts gifts_4");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_4")));
        }
        public void gifts_gifts_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_4");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_4")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_4"));
            }
        }

        /// <summary>
        /// Sends "gifts_3" to _gifts.
        /// </summary>
        public void gifts_gifts_3()
        {
            Log.Info("Sending event gifts gifts_3");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_3")));
        }
        public void gifts_gifts_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_3");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_3")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_3"));
            }
        }

        /// <summary>
        /// Sends "gifts_2" to _gifts.
        /// </summary>
        public void gifts_gifts_2()
        {
            Log.Info("Sending event gifts gifts_2");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_2")));
        }
        public void gifts_gifts_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_2");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_2")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_2"));
            }
        }

        /// <summary>
        /// Sends "gifts_1" to _gifts.
        /// </summary>
        public void gifts_gifts_1()
        {
            Log.Info("Sending event gifts gifts_1");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_1")));
        }
        public void gifts_gifts_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_1");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_1")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_1"));
            }
        }

        /// <summary>
        /// Sends "gifts_default" to _gifts, the sixth of the gifts events.
        /// </summary>
        public void gifts_gifts_default()
        {
            Log.Info("Sending event gifts gifts_default");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_default")));
        }
        public void gifts_gifts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_default");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_default")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Events.ParamEvent<string>("gifts_default"));
            }
        }

        /// <summary>
        /// The flag methods for indices 4 down to 0 all send the same two names, flag_show and
        /// flag_hide; only the target node differs, so the index in the method name is all that
        /// picks the flag.
        /// </summary>
        public void multiplierFlagStates_4_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_4 flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
        }
        public void multiplierFlagStates_4_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_4 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_4.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to flag 4, mirroring the show pair above.
        /// </summary>
        public void multiplierFlagStates_4_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_4 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
        }
        public void multiplierFlagStates_4_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_4 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_4.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "flag_show" to the flag searched as multiplierFlagStates_3.
        /// </summary>
        public void multiplierFlagStates_3_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_3 flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
        }
        public void multiplierFlagStates_3_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_3 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_3.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to flag 3.
        /// </summary>
        public void multiplierFlagStates_3_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_3 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
        }
        public void multiplierFlagStates_3_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_3 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_3.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "flag_show" to flag 2.
        /// </summary>
        public void multiplierFlagStates_2_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_2 flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
        }
        public void multiplierFlagStates_2_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_2 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_2.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to flag 2.
        /// </summary>
        public void multiplierFlagStates_2_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_2 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
        }
        public void multiplierFlagStates_2_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_2 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_2.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "flag_show" to flag 1.
        /// </summary>
        public void multiplierFlagStates_1_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_1 flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
        }
        public void multiplierFlagStates_1_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_1 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_1.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to flag 1.
        /// </summary>
        public void multiplierFlagStates_1_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_1 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
        }
        public void multiplierFlagStates_1_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_1 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_1.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "flag_show" to flag 0, the last numbered flag under _gifts.
        /// </summary>
        public void multiplierFlagStates_0_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
        }
        public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to flag 0.
        /// </summary>
        public void multiplierFlagStates_0_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
        }
        public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "text_sale" to _logoTextStates, found from _root; the text_regular pair below is
        /// the other event sent to this node.
        /// </summary>
        public void logoTextStates_text_sale()
        {
            Log.Info("Sending event logoTextStates text_sale");
            ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("text_sale")));
        }
        public void logoTextStates_text_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logoTextStates text_sale");
                ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("text_sale")));
            }
            else
            {
                _logoTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("text_sale"));
            }
        }

        /// <summary>
        /// Sends "text_regular" to _logoTextStates.
        /// </summary>
        public void logoTextStates_text_regular()
        {
            Log.Info("Sending event logoTextStates text_regular");
            ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("text_regular")));
        }
        public void logoTextStates_text_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logoTextStates text_regular");
                ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("text_regular")));
            }
            else
            {
                _logoTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("text_regular"));
            }
        }

        /// <summary>
        /// Sends "flag_show" to _multiplierFlagStatesLogo, the flag nested under _logoTextStates.
        /// The event goes to the states node; its text child is reached only through the
        /// MultiplierFlagStatesLogomultiplierFlagText getter.
        /// </summary>
        public void multiplierFlagStatesLogo_flag_show()
        {
            Log.Info("Sending event multiplierFlagStatesLogo flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
        }
        public void multiplierFlagStatesLogo_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStatesLogo flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStatesLogo.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to the logo flag, completing the flag_show and flag_hide pairs for all
        /// six flag nodes.
        /// </summary>
        public void multiplierFlagStatesLogo_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
        }
        public void multiplierFlagStatesLogo_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStatesLogo.StateMachine.SendEvent(new Events.ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "maxedOut_show" to _maxedOutStates, found from _root.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");
            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new Events.ParamEvent<string>("maxedOut_show")));
        }
        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_show");
                ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new Events.ParamEvent<string>("maxedOut_show")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new Events.ParamEvent<string>("maxedOut_show"));
            }
        }

        /// <summary>
        /// Sends "maxedOut_hide" to _maxedOutStates, the last state pair in this class.
        /// </summary>
        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new Events.ParamEvent<string>("maxedOut_hide")));
        }
        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_hide");
                ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new Events.ParamEvent<string>("maxedOut_hide")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new Events.ParamEvent<string>("maxedOut_hide"));
            }
        }

        #endregion
        #region Events
        /// <summary>
        /// Subscribed to _closeBtn.Clicked in InitializeComponent. Being virtual, a subclass can
        /// override it; an override that skips the base call also stops CloseBtnClicked from being
        /// raised. With no subscribers only the log line runs.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // The null check keeps a click with no listeners from throwing NullReferenceException
            // on the invoke below.
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Buy button counterpart of OnCloseBtnClicked, subscribed to _buyBtn.Clicked, with the
        /// same override and no-subscriber behaviour.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }

        #endregion
        #endregion
        /// <summary>
        /// Removes the two click handlers before base disposal. The `-=` with a freshly created
        /// delegate still removes the earlier subscription, because delegate removal matches by
        /// target and method, not by instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks cover a field that was never assigned; otherwise reading .Clicked on
            // it would throw during Dispose.
            if (_closeBtn != null) _closeBtn.Clicked -= new Action(OnCloseBtnClicked);
            if (_buyBtn != null) _buyBtn.Clicked -= new Action(OnbuyBtnClicked);
            // Called last, after the handlers are gone, so the buttons no longer hold delegates
            // that point back at this view.
            base.Dispose(disposing);
        }
        /// <summary>
        /// One static logger shared by every instance and named after this class; as a static field
        /// it is initialised before the constructor's first Trace call.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GalacticAdventurePiggyfeaturePiggyInboxViewBase>();
    }
}
#pragma warning restore 1591
