/*
 * Wraps a prebuilt scene node tree as a view: the constructor adopts the given root node, looks up
 * each named child by breadth-first search from a specific parent, and throws
 * ViewVerificationException as soon as any lookup comes back null. The found nodes are kept in
 * protected fields and exposed through read-only properties. Clicks on the close and buy buttons
 * are turned into this class's own events. Each state-changing pair of methods sends one fixed
 * string event to one node's state machine, either through ContextMarshaller or directly. Dispose
 * removes the two click subscriptions made at the end of construction.
 */
using System;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// A Node that holds the adopted tree as a child; derived classes can reach the found nodes
    /// through the protected fields or the public properties.
    /// </summary>
    public class CIVPiggyfeaturePiggyInboxViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance, named with a fixed string, so all instances
        /// log under the same name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVPiggyfeaturePiggyInboxViewBase", null);
        /// <summary>
        /// Raised by OnCloseBtnClicked on each click of the close button; it stays null while
        /// nothing is subscribed, which the raiser checks before invoking.
        /// </summary>
        public event Action CloseBtnClicked;
		/// <summary>
		/// Raised by OnbuyBtnClicked on each click of the buy button, with the same null check as
		/// CloseBtnClicked.
		/// </summary>
		public event Action buyBtnClicked;

        #region Private Fields
                /// <summary>
                /// The node passed to the constructor; set first in InitializeComponent and used as
                /// the search start for the top-level lookups.
                /// </summary>
                protected Pulse.Scene.Node _root;
        /// <summary>
        /// Found under _root by the name "CloseBtn"; its Clicked event is subscribed to
        /// OnCloseBtnClicked.
        /// </summary>
        protected Pulse.Scene.ButtonNode _closeBtn;
        /// <summary>
        /// Found under _root by the name "LoyaltyPointsText"; no method here writes to it, so any
        /// text update goes through the property.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsText;
        /// <summary>
        /// Found under _root by the name "buyBtn"; it is also the search start for _saleBadgeStates
        /// and _priceText, so those two must sit inside the button's subtree.
        /// </summary>
        protected Pulse.Scene.ButtonNode _buyBtn;
        /// <summary>
        /// Searched only inside _buyBtn, and used in turn as the search start for _oldPriceText.
        /// </summary>
        protected Pulse.Scene.Node _saleBadgeStates;
        /// <summary>
        /// Searched only inside _saleBadgeStates, so it is found only when it sits inside the badge
        /// subtree.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _oldPriceText;
        /// <summary>
        /// Searched inside _buyBtn rather than _saleBadgeStates, so it can sit anywhere under the
        /// button.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _priceText;
        /// <summary>
        /// Found under _root; every amount, item holder and numbered multiplier flag below is
        /// searched only inside this node, and its state machine receives the gifts_* events.
        /// </summary>
        protected Pulse.Scene.Node _gifts;
        /// <summary>
        /// The amount_N text nodes for indices 0 to 4 are all searched inside _gifts; the lookup
        /// order differs from the numeric order, but each name is looked up once.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _amount_4;
        protected Pulse.Scene.BitmapTextNode _amount_3;
        /// <summary>
        /// The itemHolder_N nodes for indices 0 to 4 are plain Nodes searched inside _gifts; no
        /// method here changes them.
        /// </summary>
        protected Pulse.Scene.Node _itemHolder_4;
        protected Pulse.Scene.BitmapTextNode _amount_2;
        protected Pulse.Scene.Node _itemHolder_3;
        protected Pulse.Scene.BitmapTextNode _amount_1;
        protected Pulse.Scene.Node _itemHolder_2;
        /// <summary>
        /// Each multiplierFlagStates_N is searched inside _gifts and has its own flag_show and
        /// flag_hide methods below.
        /// </summary>
        protected Pulse.Scene.Node _multiplierFlagStates_4;
        /// <summary>
        /// Searched by the name "multiplierFlagText" inside _multiplierFlagStates_4 only; the five
        /// numbered flags and the logo flag all use that same child name, so the parent the search
        /// starts from decides which text node each field gets.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_4multiplierFlagText;
        protected Pulse.Scene.Node _itemHolder_1;
        protected Pulse.Scene.Node _multiplierFlagStates_3;
        /// <summary>
        /// Same child name as the other flag texts, resolved by starting the search at
        /// _multiplierFlagStates_3.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
        protected Pulse.Scene.BitmapTextNode _amount_0;
        protected Pulse.Scene.Node _multiplierFlagStates_2;
        /// <summary>
        /// Resolved by starting the search at _multiplierFlagStates_2.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
        protected Pulse.Scene.Node _itemHolder_0;
        protected Pulse.Scene.Node _multiplierFlagStates_1;
        /// <summary>
        /// Resolved by starting the search at _multiplierFlagStates_1.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
        protected Pulse.Scene.Node _multiplierFlagStates_0;
        /// <summary>
        /// Resolved by starting the search at _multiplierFlagStates_0.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
        /// <summary>
        /// Found under _root and used as the search start for _multiplierFlagStatesLogo; its state
        /// machine receives text_sale and text_regular.
        /// </summary>
        protected Pulse.Scene.Node _logoTextStates;
        /// <summary>
        /// Searched inside _logoTextStates rather than _gifts, so it is kept apart from the five
        /// numbered flags.
        /// </summary>
        protected Pulse.Scene.Node _multiplierFlagStatesLogo;
        /// <summary>
        /// The "multiplierFlagText" child of the logo flag, found by starting the search at
        /// _multiplierFlagStatesLogo.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStatesLogomultiplierFlagText;
        /// <summary>
        /// Found under _root; its state machine receives maxedOut_show and maxedOut_hide.
        /// </summary>
        protected Pulse.Scene.Node _maxedOutStates;

        #endregion //Private Fields
		
        #region Node Properties
        /// <summary>
        /// Returns the same node the constructor added as a child. Like every property below, it
        /// only reads the protected field, so it reflects any reassignment a derived class makes.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        public Pulse.Scene.BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
        public Pulse.Scene.ButtonNode BuyBtn { get { return _buyBtn; } }
        public Pulse.Scene.Node SaleBadgeStates { get { return _saleBadgeStates; } }
        public Pulse.Scene.BitmapTextNode OldPriceText { get { return _oldPriceText; } }
        public Pulse.Scene.BitmapTextNode PriceText { get { return _priceText; } }
        public Pulse.Scene.Node Gifts { get { return _gifts; } }
        /// <summary>
        /// The properties from here on give outside code access to the nodes. After a constructor
        /// that did not throw, each one is non-null unless a derived class has since set its field
        /// to null.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Amount_4 { get { return _amount_4; } }
        public Pulse.Scene.BitmapTextNode Amount_3 { get { return _amount_3; } }
        public Pulse.Scene.Node ItemHolder_4 { get { return _itemHolder_4; } }
        public Pulse.Scene.BitmapTextNode Amount_2 { get { return _amount_2; } }
        public Pulse.Scene.Node ItemHolder_3 { get { return _itemHolder_3; } }
        public Pulse.Scene.BitmapTextNode Amount_1 { get { return _amount_1; } }
        public Pulse.Scene.Node ItemHolder_2 { get { return _itemHolder_2; } }
        public Pulse.Scene.Node MultiplierFlagStates_4 { get { return _multiplierFlagStates_4; } }
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_4multiplierFlagText { get { return _multiplierFlagStates_4multiplierFlagText; } }
        public Pulse.Scene.Node ItemHolder_1 { get { return _itemHolder_1; } }
        public Pulse.Scene.Node MultiplierFlagStates_3 { get { return _multiplierFlagStates_3; } }
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_3multiplierFlagText { get { return _multiplierFlagStates_3multiplierFlagText; } }
        public Pulse.Scene.BitmapTextNode Amount_0 { get { return _amount_0; } }
        public Pulse.Scene.Node MultiplierFlagStates_2 { get { return _multiplierFlagStates_2; } }
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_2multiplierFlagText { get { return _multiplierFlagStates_2multiplierFlagText; } }
        public Pulse.Scene.Node ItemHolder_0 { get { return _itemHolder_0; } }
        public Pulse.Scene.Node MultiplierFlagStates_1 { get { return _multiplierFlagStates_1; } }
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_1multiplierFlagText { get { return _multiplierFlagStates_1multiplierFlagText; } }
        public Pulse.Scene.Node MultiplierFlagStates_0 { get { return _multiplierFlagStates_0; } }
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_0multiplierFlagText { get { return _multiplierFlagStates_0multiplierFlagText; } }
        public Pulse.Scene.Node LogoTextStates { get { return _logoTextStates; } }
        public Pulse.Scene.Node MultiplierFlagStatesLogo { get { return _multiplierFlagStatesLogo; } }
        public Pulse.Scene.BitmapTextNode MultiplierFlagStatesLogomultiplierFlagText { get { return _multiplierFlagStatesLogomultiplierFlagText; } }
        public Pulse.Scene.Node MaxedOutStates { get { return _maxedOutStates; } }
        #endregion //Properties

        #region Initialization
        /// <summary>
        /// The base Node is built with the root's Game and ContentManager, so root must be non-null
        /// and already carry both before this view exists.
        /// </summary>
        public CIVPiggyfeaturePiggyInboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
// Trace-level entry, separate from the Info-level logging used for events.
Log.Trace("Constructor");

            // Copies the root's bounding rectangle so this wrapper reports the same extent as the
            // tree it holds.
            BoundingRect = root.BoundingRect;
            // The root is attached as a child before any lookup runs, so it is already a child if
            // a later lookup throws.
            AddChild(root);
            // Stores root, runs every named search in a fixed order and throws on the first null,
            // which stops construction. The two click subscriptions come only after every lookup
            // has succeeded, so a view that fails verification never holds them.
            InitializeComponent(root);
        }

		/// <summary>
		/// Adds only a trace; any override should still reach base.OnInitialize, as this one does.
		/// </summary>
		protected override void OnInitialize()
        {
Log.Trace("OnInitialize");

            // All initialization work beyond logging is left to the base Node.
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace. Click subscriptions are not removed here; only Dispose removes them.
        /// </summary>
        protected override void OnDeinitialize()
        {
Log.Trace("OnDeinitialize");

            // Deinitialization is left to the base Node.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initialize the Visual Elements from Node Tree
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field "+"_closeBtn");

            _loyaltyPointsText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null)
                throw new ViewVerificationException("Can not find field "+"_loyaltyPointsText");

            _buyBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
            if (_buyBtn == null)
                throw new ViewVerificationException("Can not find field "+"_buyBtn");

            _saleBadgeStates = _buyBtn.BfSearch<Pulse.Scene.Node>("saleBadgeStates");
            if (_saleBadgeStates == null)
                throw new ViewVerificationException("Can not find field "+"_saleBadgeStates");

            _oldPriceText = _saleBadgeStates.BfSearch<Pulse.Scene.BitmapTextNode>("OldPriceText");
            if (_oldPriceText == null)
                throw new ViewVerificationException("Can not find field "+"_oldPriceText");

            _priceText = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("PriceText");
            if (_priceText == null)
                throw new ViewVerificationException("Can not find field "+"_priceText");

            _gifts = _root.BfSearch<Pulse.Scene.Node>("gifts");
            if (_gifts == null)
                throw new ViewVerificationException("Can not find field "+"_gifts");

            _amount_4 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_4");
            if (_amount_4 == null)
                throw new ViewVerificationException("Can not find field "+"_amount_4");

            _amount_3 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_3");
            if (_amount_3 == null)
                throw new ViewVerificationException("Can not find field "+"_amount_3");

            _itemHolder_4 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_4");
            if (_itemHolder_4 == null)
                throw new ViewVerificationException("Can not find field "+"_itemHolder_4");

            _amount_2 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_2");
            if (_amount_2 == null)
                throw new ViewVerificationException("Can not find field "+"_amount_2");

            _itemHolder_3 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_3");
            if (_itemHolder_3 == null)
                throw new ViewVerificationException("Can not find field "+"_itemHolder_3");

            _amount_1 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_1");
            if (_amount_1 == null)
                throw new ViewVerificationException("Can not find field "+"_amount_1");

            _itemHolder_2 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_2");
            if (_itemHolder_2 == null)
                throw new ViewVerificationException("Can not find field "+"_itemHolder_2");

            _multiplierFlagStates_4 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_4");
            if (_multiplierFlagStates_4 == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStates_4");

            _multiplierFlagStates_4multiplierFlagText = _multiplierFlagStates_4.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_4multiplierFlagText == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStates_4multiplierFlagText");

            _itemHolder_1 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_1");
            if (_itemHolder_1 == null)
                throw new ViewVerificationException("Can not find field "+"_itemHolder_1");

            _multiplierFlagStates_3 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_3");
            if (_multiplierFlagStates_3 == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStates_3");

            _multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_3multiplierFlagText == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStates_3multiplierFlagText");

            _amount_0 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_0");
            if (_amount_0 == null)
                throw new ViewVerificationException("Can not find field "+"_amount_0");

            _multiplierFlagStates_2 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_2");
            if (_multiplierFlagStates_2 == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStates_2");

            _multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_2multiplierFlagText == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStates_2multiplierFlagText");

            _itemHolder_0 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_0");
            if (_itemHolder_0 == null)
                throw new ViewVerificationException("Can not find field "+"_itemHolder_0");

            _multiplierFlagStates_1 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_1");
            if (_multiplierFlagStates_1 == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStates_1");

            _multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_1multiplierFlagText == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStates_1multiplierFlagText");

            _multiplierFlagStates_0 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_0");
            if (_multiplierFlagStates_0 == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStates_0");

            _multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_0multiplierFlagText == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStates_0multiplierFlagText");

            _logoTextStates = _root.BfSearch<Pulse.Scene.Node>("logoTextStates");
            if (_logoTextStates == null)
                throw new ViewVerificationException("Can not find field "+"_logoTextStates");

            _multiplierFlagStatesLogo = _logoTextStates.BfSearch<Pulse.Scene.Node>("multiplierFlagStatesLogo");
            if (_multiplierFlagStatesLogo == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStatesLogo");

            _multiplierFlagStatesLogomultiplierFlagText = _multiplierFlagStatesLogo.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStatesLogomultiplierFlagText == null)
                throw new ViewVerificationException("Can not find field "+"_multiplierFlagStatesLogomultiplierFlagText");

            _maxedOutStates = _root.BfSearch<Pulse.Scene.Node>("maxedOutStates");
            if (_maxedOutStates == null)
                throw new ViewVerificationException("Can not find field "+"_maxedOutStates");

            
            _closeBtn.Clicked += OnCloseBtnClicked;
			_buyBtn.Clicked += OnbuyBtnClicked;
        }
        #endregion //Initialization

        #region State Transitions
        // This methods are a shortcuts to send events from the code
        // behind to the Node tree.
        public void CloseBtn_hide()
        {
            // Logs at Info before handing off, so the log line is written on the caller's thread
            // whether or not the event has been delivered yet.
            Log.Info("Sending event CloseBtn hide");
			// Hands the send to ContextMarshaller.MarshalAsync with Game. The lambda reads the
			// _closeBtn field when it runs, not when it is created, and a new ParamEvent is built
			// on each call.
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false it runs
        /// SendEvent directly on the calling thread and writes no log line.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                // Uses Marshal instead of the MarshalAsync used by CloseBtn_hide; that is the only
                // difference between the two paths, apart from the optional direct branch.
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // The direct branch skips both the marshaller and the log, so nothing records
                // events sent this way.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same pattern as CloseBtn_hide, with the event name "up" sent to the close button's state
        /// machine.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
			// The event name must be the exact string "up"; it is a literal, not a shared
			// constant, so renaming the event in the tree means editing both variants.
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Synchronous counterpart of CloseBtn_up. The default marshal = true routes through the
        /// marshaller.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the same state machine as hide and up. Only the event name
        /// decides what happens, since every CloseBtn method targets the one _closeBtn node.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Synchronous counterpart. With marshal false it assumes the caller may touch _closeBtn
        /// directly from its own thread.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the close button's state machine.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Synchronous counterpart of CloseBtn_click_sound_default.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Targets _saleBadgeStates, the node nested under the buy button, not the button itself.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
        }

        /// <summary>
        /// Synchronous counterpart. Both branches send the same "sale_show" string.
        /// </summary>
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
        /// Sends "sale_hide" to the sale badge. This class does not tie it to the logo text state,
        /// so the caller must send logoTextStates events separately to keep the two in step.
        /// </summary>
        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
        }

        /// <summary>
        /// Synchronous counterpart of saleBadgeStates_sale_hide.
        /// </summary>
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
        /// The gifts methods all send to the single _gifts state machine. There are five numbered
        /// events, from gifts_5 down to gifts_1, plus gifts_default. The method name fixes the
        /// string, so choosing a count means choosing a method, for example gifts_gifts_3 for
        /// "gifts_3".
        /// </summary>
        public void gifts_gifts_5()
        {
            Log.Info("Sending event gifts gifts_5");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5")));
        }

        /// <summary>
        /// Synchronous counterpart of gifts_gifts_5.
        /// </summary>
        public void gifts_gifts_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_5");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5"));
            }
        }

        /// <summary>
        /// Sends "gifts_4" to the _gifts state machine.
        /// </summary>
        public void gifts_gifts_4()
        {
            Log.Info("Sending event gifts gifts_4");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
        }

        /// <summary>
        /// Synchronous counterpart of gifts_gifts_4.
        /// </summary>
        public void gifts_gifts_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_4");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
            }
        }

        /// <summary>
        /// Sends "gifts_3" to the _gifts state machine.
        /// </summary>
        public void gifts_gifts_3()
        {
            Log.Info("Sending event gifts gifts_3");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
        }

        /// <summary>
        /// Synchronous counterpart of gifts_gifts_3.
        /// </summary>
        public void gifts_gifts_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_3");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
            }
        }

        /// <summary>
        /// Sends "gifts_2" to the _gifts state machine.
        /// </summary>
        public void gifts_gifts_2()
        {
            Log.Info("Sending event gifts gifts_2");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
        }

        /// <summary>
        /// Synchronous counterpart of gifts_gifts_2.
        /// </summary>
        public void gifts_gifts_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_2");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
            }
        }

        /// <summary>
        /// Sends "gifts_1" to the _gifts state machine.
        /// </summary>
        public void gifts_gifts_1()
        {
            Log.Info("Sending event gifts gifts_1");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
        }

        /// <summary>
        /// Synchronous counterpart of gifts_gifts_1.
        /// </summary>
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
        /// Sends "gifts_default", the only unnumbered gifts event.
        /// </summary>
        public void gifts_gifts_default()
        {
            Log.Info("Sending event gifts gifts_default");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
        }

        /// <summary>
        /// Synchronous counterpart of gifts_gifts_default.
        /// </summary>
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
        /// All six flag nodes accept the same "flag_show" and "flag_hide" strings. The target comes
        /// from which field the method uses, here _multiplierFlagStates_4, not from the event text.
        /// </summary>
        public void multiplierFlagStates_4_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_4 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        /// <summary>
        /// Synchronous counterpart. The direct branch reaches _multiplierFlagStates_4 without the
        /// marshaller.
        /// </summary>
        public void multiplierFlagStates_4_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_4 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to flag 4 only; the other flags keep their state.
        /// </summary>
        public void multiplierFlagStates_4_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_4 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStates_4_flag_hide.
        /// </summary>
        public void multiplierFlagStates_4_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_4 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "flag_show" to flag 3.
        /// </summary>
        public void multiplierFlagStates_3_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_3 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStates_3_flag_show.
        /// </summary>
        public void multiplierFlagStates_3_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_3 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to flag 3.
        /// </summary>
        public void multiplierFlagStates_3_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_3 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStates_3_flag_hide.
        /// </summary>
        public void multiplierFlagStates_3_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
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
        /// Sends "flag_show" to flag 2.
        /// </summary>
        public void multiplierFlagStates_2_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_2 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStates_2_flag_show.
        /// </summary>
        public void multiplierFlagStates_2_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_2 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to flag 2.
        /// </summary>
        public void multiplierFlagStates_2_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_2 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStates_2_flag_hide.
        /// </summary>
        public void multiplierFlagStates_2_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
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
        /// Sends "flag_show" to flag 1.
        /// </summary>
        public void multiplierFlagStates_1_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_1 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStates_1_flag_show.
        /// </summary>
        public void multiplierFlagStates_1_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_1 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to flag 1.
        /// </summary>
        public void multiplierFlagStates_1_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_1 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStates_1_flag_hide.
        /// </summary>
        public void multiplierFlagStates_1_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_1 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "flag_show" to flag 0. Showing or hiding every numbered flag takes five separate
        /// calls, one per index.
        /// </summary>
        public void multiplierFlagStates_0_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStates_0_flag_show.
        /// </summary>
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
        /// Sends "flag_hide" to flag 0.
        /// </summary>
        public void multiplierFlagStates_0_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStates_0_flag_hide.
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
        /// Sends "text_sale" to _logoTextStates. The parent node of the logo flag gets its own
        /// events, separate from the flag's.
        /// </summary>
        public void logoTextStates_text_sale()
        {
            Log.Info("Sending event logoTextStates text_sale");
			ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale")));
        }

        /// <summary>
        /// Synchronous counterpart of logoTextStates_text_sale.
        /// </summary>
        public void logoTextStates_text_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logoTextStates text_sale");
                ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale")));
            }
            else
            {
                _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale"));
            }
        }

        /// <summary>
        /// Sends "text_regular", the other logo text event.
        /// </summary>
        public void logoTextStates_text_regular()
        {
            Log.Info("Sending event logoTextStates text_regular");
			ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular")));
        }

        /// <summary>
        /// Synchronous counterpart of logoTextStates_text_regular.
        /// </summary>
        public void logoTextStates_text_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logoTextStates text_regular");
                ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular")));
            }
            else
            {
                _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular"));
            }
        }

        /// <summary>
        /// Sends "flag_show" to the logo flag, which sits under _logoTextStates; no numbered flag
        /// is affected.
        /// </summary>
        public void multiplierFlagStatesLogo_flag_show()
        {
            Log.Info("Sending event multiplierFlagStatesLogo flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStatesLogo_flag_show.
        /// </summary>
        public void multiplierFlagStatesLogo_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStatesLogo flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to the logo flag only.
        /// </summary>
        public void multiplierFlagStatesLogo_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        /// <summary>
        /// Synchronous counterpart of multiplierFlagStatesLogo_flag_hide.
        /// </summary>
        public void multiplierFlagStatesLogo_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "maxedOut_show" to _maxedOutStates, which was found directly under _root.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");
			ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
        }

        /// <summary>
        /// Synchronous counterpart of maxedOutStates_maxedOut_show.
        /// </summary>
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
        /// Sends "maxedOut_hide" to _maxedOutStates.
        /// </summary>
        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
			ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
        }

        /// <summary>
        /// Synchronous counterpart. With marshal false it is the last of the direct, unlogged
        /// sends.
        /// </summary>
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
        #endregion //State Transitions

        #region Node Callbacks
        // This methods are called when a Node sends an event 
        // to call a public method on the Scene
        protected virtual void OnCloseBtnClicked()
        {
			// Subscribed to _closeBtn.Clicked during construction. A derived override that does
			// not call this base method stops CloseBtnClicked from being raised.
			Log.Info("CloseBtnClicked");
// Copying the delegate to a local means an unsubscribe on another thread, between the null check
// and the call, cannot turn the call into a null invocation.
var handler = CloseBtnClicked;
            if (handler != null)
            {
                // Subscribers run in subscription order on whatever thread raised Clicked; this
                // method adds no marshalling.
                handler();
            }
        }

		/// <summary>
		/// Subscribed to _buyBtn.Clicked. An override must call base to keep buyBtnClicked firing.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
        {
			Log.Info("buyBtnClicked");
// Same local copy as in OnCloseBtnClicked, for the same reason.
var handler = buyBtnClicked;
            if (handler != null)
            {
                // Runs every buyBtnClicked subscriber synchronously; an exception from one stops
                // the rest.
                handler();
            }
        }
        #endregion //Callbacks
		
		#region TearDown

        /// <summary>
        /// Revert all changes made in the constructor
        /// </summary>
        protected override void Dispose(bool disposing)
        {
// Logs before any teardown, so the trace appears even if a later step throws.
Log.Trace("Dispose");

            // The null checks cover a view whose InitializeComponent stopped before this field was
            // set.
            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            // Removes the buy button handler, with the same null check as the close button.
            if(_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            // The base Dispose runs last, after both handlers are detached, so the child nodes no
            // longer call back into this view.
            base.Dispose(disposing);
        }

		#endregion //TearDown
		    }
}
