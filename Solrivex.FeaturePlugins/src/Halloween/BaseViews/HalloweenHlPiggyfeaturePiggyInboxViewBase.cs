/*
 * Wraps an already built scene subtree in a node of its own, finds the named child nodes it needs
 * once at construction, and exposes them as read-only properties and two click events. The
 * constructor takes the subtree's game, content manager and bounds, attaches the subtree as a
 * child, then lets InitializeComponent resolve every node and hook both button clicks, throwing
 * ViewVerificationException at the first node that is absent. Each other public method sends one
 * fixed string event to one node's state machine, either queued through
 * ContextMarshaller.MarshalAsync on Game or, in its _Sync twin, through Marshal or a direct call.
 * Dispose unhooks the clicks before the base cleanup runs.
 */
using System;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    /// <summary>
    /// Besides the static logger and the two event delegates, its only state is the node references
    /// resolved in InitializeComponent. Subclasses add behaviour by overriding the protected
    /// virtual click handlers or by subscribing to the events.
    /// </summary>
    public class HalloweenHlPiggyfeaturePiggyInboxViewBase : Pulse.Scene.Node
    {
        #region Private fields

        /// <summary>
        /// One logger is shared by all instances. Trace is used for lifecycle steps and Info for
        /// each event sent or click received.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlPiggyfeaturePiggyInboxViewBase");
        
        #endregion

        #region Protected fields

        /// <summary>
        /// This is the wrapped subtree itself, and every other field is found beneath it, either
        /// directly or through an intermediate node.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsText;
        protected Pulse.Scene.ButtonNode _buyBtn;
        /// <summary>
        /// It is looked up under _buyBtn rather than the root, so it must sit inside the buy
        /// button's subtree.
        /// </summary>
        protected Pulse.Scene.Node _saleBadgeStates;
        /// <summary>
        /// It is looked up under _saleBadgeStates, so the old price text must be nested inside the
        /// sale badge, which is itself inside the buy button.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _oldPriceText;
        /// <summary>
        /// It is searched from _buyBtn, so it may sit anywhere in the button's subtree, including
        /// inside the badge.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _priceText;
        /// <summary>
        /// This is the container for the gift slots. All amount_N, itemHolder_N and
        /// multiplierFlagStates_N fields are searched from here, and it also receives the gifts_N
        /// and gifts_default events.
        /// </summary>
        protected Pulse.Scene.Node _gifts;
        /// <summary>
        /// Amount texts and item holders come in five indices, 0 through 4. The declaration order
        /// is mixed, but each field is resolved by its exact name, so the order has no effect on
        /// lookup.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _amount_4;
        protected Pulse.Scene.BitmapTextNode _amount_3;
        protected Pulse.Scene.BitmapTextNode _amount_2;
        protected Pulse.Scene.Node _itemHolder_4;
        protected Pulse.Scene.BitmapTextNode _amount_1;
        protected Pulse.Scene.Node _itemHolder_3;
        protected Pulse.Scene.Node _itemHolder_2;
        protected Pulse.Scene.BitmapTextNode _amount_0;
        protected Pulse.Scene.Node _itemHolder_1;
        protected Pulse.Scene.Node _itemHolder_0;
        /// <summary>
        /// Each of the five flag nodes 0–4 owns a child text node named multiplierFlagText. The
        /// name is identical in all five, and the fields stay distinct only because each search
        /// starts at its own flag node.
        /// </summary>
        protected Pulse.Scene.Node _multiplierFlagStates_0;
        /// <summary>
        /// This is the text node for flag 0. The class never writes a text value itself; it only
        /// exposes the node through the matching property.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
        protected Pulse.Scene.Node _multiplierFlagStates_1;
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
        protected Pulse.Scene.Node _multiplierFlagStates_2;
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
        protected Pulse.Scene.Node _multiplierFlagStates_3;
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
        protected Pulse.Scene.Node _multiplierFlagStates_4;
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_4multiplierFlagText;
        /// <summary>
        /// It is searched from the root and is the search scope for the logo flag below. It
        /// receives only text_sale and text_regular.
        /// </summary>
        protected Pulse.Scene.Node _logoTextStates;
        /// <summary>
        /// This is a sixth flag node, found under _logoTextStates instead of _gifts, with its own
        /// multiplierFlagText child.
        /// </summary>
        protected Pulse.Scene.Node _multiplierFlagStatesLogo;
        protected Pulse.Scene.BitmapTextNode _multiplierFlagStatesLogomultiplierFlagText;
        /// <summary>
        /// It is searched from the root and is driven only by maxedOut_show and maxedOut_hide.
        /// </summary>
        protected Pulse.Scene.Node _maxedOutStates;


        #endregion

        #region Public properties

        /// <summary>
        /// It returns the same reference as the constructor's argument, which is also a child of
        /// this node after construction.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.ButtonNode CloseBtn => _closeBtn;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsText => _loyaltyPointsText;
        public Pulse.Scene.ButtonNode BuyBtn => _buyBtn;
        public Pulse.Scene.Node SaleBadgeStates => _saleBadgeStates;
        public Pulse.Scene.BitmapTextNode OldPriceText => _oldPriceText;
        public Pulse.Scene.BitmapTextNode PriceText => _priceText;
        /// <summary>
        /// These properties return the stored references. As set by the constructor, none of them
        /// is null, because any failed lookup aborts construction.
        /// </summary>
        public Pulse.Scene.Node Gifts => _gifts;
        public Pulse.Scene.BitmapTextNode Amount_4 => _amount_4;
        public Pulse.Scene.BitmapTextNode Amount_3 => _amount_3;
        public Pulse.Scene.BitmapTextNode Amount_2 => _amount_2;
        public Pulse.Scene.Node ItemHolder_4 => _itemHolder_4;
        public Pulse.Scene.BitmapTextNode Amount_1 => _amount_1;
        public Pulse.Scene.Node ItemHolder_3 => _itemHolder_3;
        public Pulse.Scene.Node ItemHolder_2 => _itemHolder_2;
        public Pulse.Scene.BitmapTextNode Amount_0 => _amount_0;
        public Pulse.Scene.Node ItemHolder_1 => _itemHolder_1;
        public Pulse.Scene.Node ItemHolder_0 => _itemHolder_0;
        public Pulse.Scene.Node MultiplierFlagStates_0 => _multiplierFlagStates_0;
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_0multiplierFlagText => _multiplierFlagStates_0multiplierFlagText;
        public Pulse.Scene.Node MultiplierFlagStates_1 => _multiplierFlagStates_1;
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_1multiplierFlagText => _multiplierFlagStates_1multiplierFlagText;
        public Pulse.Scene.Node MultiplierFlagStates_2 => _multiplierFlagStates_2;
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_2multiplierFlagText => _multiplierFlagStates_2multiplierFlagText;
        public Pulse.Scene.Node MultiplierFlagStates_3 => _multiplierFlagStates_3;
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_3multiplierFlagText => _multiplierFlagStates_3multiplierFlagText;
        public Pulse.Scene.Node MultiplierFlagStates_4 => _multiplierFlagStates_4;
        public Pulse.Scene.BitmapTextNode MultiplierFlagStates_4multiplierFlagText => _multiplierFlagStates_4multiplierFlagText;
        public Pulse.Scene.Node LogoTextStates => _logoTextStates;
        public Pulse.Scene.Node MultiplierFlagStatesLogo => _multiplierFlagStatesLogo;
        public Pulse.Scene.BitmapTextNode MultiplierFlagStatesLogomultiplierFlagText => _multiplierFlagStatesLogomultiplierFlagText;
        public Pulse.Scene.Node MaxedOutStates => _maxedOutStates;


        #endregion

        #region Events

        /// <summary>
        /// Raised from OnCloseBtnClicked, which is wired to the close button's Clicked. With no
        /// subscribers, a click is only logged.
        /// </summary>
        public event Action CloseBtnClicked;
        /// <summary>
        /// Raised from OnbuyBtnClicked in the same way for the buy button. The name starts in
        /// lowercase, and subscribers must use it as it stands.
        /// </summary>
        public event Action buyBtnClicked;

        #endregion

        #region Constructor

        /// <summary>
        /// The base receives root.Game and root.ContentManager, so a null root fails with
        /// NullReferenceException before the body runs. In the body, InitializeComponent comes last
        /// and is the only step that can throw ViewVerificationException.
        /// </summary>
        public HalloweenHlPiggyfeaturePiggyInboxViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are assigned once from root. This class does nothing afterwards to keep
            // them in step with the subtree.
            BoundingRect = root.BoundingRect;
            // After this call the subtree is part of this node's children. The lookups that follow
            // start from root, not from this node.
            AddChild(root);
            // A missing node throws here, so no instance is returned to the caller.
            InitializeComponent(root);
        }

        #endregion

        #region Base overrides

        /// <summary>
        /// It only logs and defers to the base implementation. No lookups or subscriptions happen
        /// here; those are all done in the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// It only logs and defers to the base. The click handlers stay attached until Dispose, not
        /// until deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }


        #endregion

        #region Private methods

        /// <summary>
        /// Resolves every node by name with BfSearch, starting each search from the nearest already
        /// resolved scope: root for top-level nodes, _buyBtn for the badge and price,
        /// _saleBadgeStates for the old price, _gifts for all slot nodes, each flag node for its
        /// text, and _logoTextStates for the logo flag. Parents must be found before their
        /// children, because moving a lookup above its scope's lookup would dereference null.
        /// Clicked handlers are attached last, so a throw leaves both buttons without
        /// subscriptions.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _loyaltyPointsText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyPointsText");
            _buyBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyBtn");
            _saleBadgeStates = _buyBtn.BfSearch<Pulse.Scene.Node>("saleBadgeStates");
            if (_saleBadgeStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _saleBadgeStates");
            _oldPriceText = _saleBadgeStates.BfSearch<Pulse.Scene.BitmapTextNode>("OldPriceText");
            if (_oldPriceText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _oldPriceText");
            _priceText = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("PriceText");
            if (_priceText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceText");
            _gifts = _root.BfSearch<Pulse.Scene.Node>("gifts");
            if (_gifts == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _gifts");
            _amount_4 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_4");
            if (_amount_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount_4");
            _amount_3 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_3");
            if (_amount_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount_3");
            _amount_2 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_2");
            if (_amount_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount_2");
            _itemHolder_4 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_4");
            if (_itemHolder_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_4");
            _amount_1 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_1");
            if (_amount_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount_1");
            _itemHolder_3 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_3");
            if (_itemHolder_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_3");
            _itemHolder_2 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_2");
            if (_itemHolder_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_2");
            _amount_0 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_0");
            if (_amount_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount_0");
            _itemHolder_1 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_1");
            if (_itemHolder_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_1");
            _itemHolder_0 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_0");
            if (_itemHolder_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_0");
            _multiplierFlagStates_0 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_0");
            if (_multiplierFlagStates_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_0");
            _multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_0multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");
            _multiplierFlagStates_1 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_1");
            if (_multiplierFlagStates_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_1");
            _multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_1multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_1multiplierFlagText");
            _multiplierFlagStates_2 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_2");
            if (_multiplierFlagStates_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_2");
            _multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_2multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_2multiplierFlagText");
            _multiplierFlagStates_3 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_3");
            if (_multiplierFlagStates_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_3");
            _multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_3multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_3multiplierFlagText");
            _multiplierFlagStates_4 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_4");
            if (_multiplierFlagStates_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_4");
            _multiplierFlagStates_4multiplierFlagText = _multiplierFlagStates_4.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_4multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_4multiplierFlagText");
            _logoTextStates = _root.BfSearch<Pulse.Scene.Node>("logoTextStates");
            if (_logoTextStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _logoTextStates");
            _multiplierFlagStatesLogo = _logoTextStates.BfSearch<Pulse.Scene.Node>("multiplierFlagStatesLogo");
            if (_multiplierFlagStatesLogo == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStatesLogo");
            _multiplierFlagStatesLogomultiplierFlagText = _multiplierFlagStatesLogo.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStatesLogomultiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStatesLogomultiplierFlagText");
            _maxedOutStates = _root.BfSearch<Pulse.Scene.Node>("maxedOutStates");
            if (_maxedOutStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _maxedOutStates");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
        }


        /// <summary>
        /// Queues the hide event through ContextMarshaller.MarshalAsync on Game and returns. The
        /// lambda reads _closeBtn when it runs, not when this method is called, and it builds a
        /// fresh ParamEvent each time.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // The string must match an event name the button's state machine knows. Nothing in
            // this class checks it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }


        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false, SendEvent is called directly on the calling thread and
        /// no log line is written.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                // This is the one path in the method that bypasses ContextMarshaller, so whichever
                // thread calls it is the one that sends the event.
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends the up event in the same pattern. The Info line is written before MarshalAsync is
        /// called, so it precedes the send rather than confirming it.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }


        /// <summary>
        /// This is the Sync twin of CloseBtn_up. Because marshal defaults to true, a plain call
        /// goes through ContextMarshaller.Marshal.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends click_sound_play to the close button's state machine. Nothing in this class sends
        /// it automatically when Clicked fires; OnCloseBtnClicked only logs and raises the event.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }


        /// <summary>
        /// This is the Sync twin of CloseBtn_click_sound_play, with the same marshal switch.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends click_sound_default, the counterpart name to click_sound_play. This class only
        /// sends the string and keeps no record of which sound event was sent last.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }


        /// <summary>
        /// This is the Sync twin. Passing false sends the event on the current thread without
        /// logging.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Targets _saleBadgeStates, the node found inside the buy button, not the button itself.
        /// sale_show and sale_hide are the only events this class sends to it.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show")));
        }


        /// <summary>
        /// This is the Sync twin of saleBadgeStates_sale_show.
        /// </summary>
        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show"));
            }
        }

        /// <summary>
        /// Hides the sale badge through the same async path. Each call queues its own send, and
        /// this class keeps no flag for whether the badge is shown.
        /// </summary>
        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide")));
        }


        /// <summary>
        /// This is the Sync twin of saleBadgeStates_sale_hide.
        /// </summary>
        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide"));
            }
        }
        /// <summary>
        /// Sends gifts_5 to the gifts container. There are five numbered gift events, gifts_1 to
        /// gifts_5, plus gifts_default, while the slot fields are indexed 0 to 4. This class makes
        /// no link between an event number and a slot index.
        /// </summary>
        public void gifts_gifts_5()
        {
            Log.Info("Sending event gifts gifts_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5")));
        }


        /// <summary>
        /// This is the Sync twin of gifts_gifts_5.
        /// </summary>
        public void gifts_gifts_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5"));
            }
        }

        /// <summary>
        /// Sends gifts_4. Like its siblings it takes no count argument, so the caller decides which
        /// numbered event matches how many gifts there are.
        /// </summary>
        public void gifts_gifts_4()
        {
            Log.Info("Sending event gifts gifts_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4")));
        }


        public void gifts_gifts_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4"));
            }
        }

        /// <summary>
        /// Sends gifts_3 by the same pattern.
        /// </summary>
        public void gifts_gifts_3()
        {
            Log.Info("Sending event gifts gifts_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
        }


        public void gifts_gifts_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3"));
            }
        }

        /// <summary>
        /// Sends gifts_2 by the same pattern.
        /// </summary>
        public void gifts_gifts_2()
        {
            Log.Info("Sending event gifts gifts_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
        }


        public void gifts_gifts_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2"));
            }
        }

        /// <summary>
        /// Sends gifts_1, the lowest-numbered gift event.
        /// </summary>
        public void gifts_gifts_1()
        {
            Log.Info("Sending event gifts gifts_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
        }


        public void gifts_gifts_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1"));
            }
        }

        /// <summary>
        /// Sends gifts_default, the one gift event without a number.
        /// </summary>
        public void gifts_gifts_default()
        {
            Log.Info("Sending event gifts gifts_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default")));
        }


        /// <summary>
        /// This is the Sync twin of gifts_gifts_default.
        /// </summary>
        public void gifts_gifts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default"));
            }
        }
        /// <summary>
        /// Shows flag 0 in the gifts container. Each numbered flag has its own show and hide pair,
        /// all sending the same two strings, flag_show and flag_hide; only the target node differs.
        /// </summary>
        public void multiplierFlagStates_0_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }


        public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Hides flag 0. This method does not touch the flag's text node.
        /// </summary>
        public void multiplierFlagStates_0_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }


        public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Shows flag 1 by the same pattern.
        /// </summary>
        public void multiplierFlagStates_1_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_1 flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }


        public void multiplierFlagStates_1_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_1 flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }

        public void multiplierFlagStates_1_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_1 flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }


        public void multiplierFlagStates_1_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_1 flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Shows flag 2 by the same pattern.
        /// </summary>
        public void multiplierFlagStates_2_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_2 flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }


        public void multiplierFlagStates_2_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_2 flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }

        public void multiplierFlagStates_2_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_2 flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }


        public void multiplierFlagStates_2_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_2 flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Shows flag 3 by the same pattern.
        /// </summary>
        public void multiplierFlagStates_3_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_3 flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }


        public void multiplierFlagStates_3_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_3 flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }

        public void multiplierFlagStates_3_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_3 flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }


        public void multiplierFlagStates_3_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_3 flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Shows flag 4, the highest index among the gift flags.
        /// </summary>
        public void multiplierFlagStates_4_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_4 flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }


        public void multiplierFlagStates_4_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_4 flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }

        public void multiplierFlagStates_4_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_4 flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }


        public void multiplierFlagStates_4_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_4 flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }
        /// <summary>
        /// Sends text_sale to the logo text node. text_regular is its counterpart, and these are
        /// the only two events this class sends there.
        /// </summary>
        public void logoTextStates_text_sale()
        {
            Log.Info("Sending event logoTextStates text_sale");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_sale")));
        }


        public void logoTextStates_text_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logoTextStates text_sale");
                Pulse.ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_sale")));
            }
            else
            {
                _logoTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_sale"));
            }
        }

        /// <summary>
        /// Sends text_regular. This class does not tie the logo text to the sale badge, so a caller
        /// that wants both to match must send to each node separately.
        /// </summary>
        public void logoTextStates_text_regular()
        {
            Log.Info("Sending event logoTextStates text_regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_regular")));
        }


        public void logoTextStates_text_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logoTextStates text_regular");
                Pulse.ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_regular")));
            }
            else
            {
                _logoTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_regular"));
            }
        }
        /// <summary>
        /// Sends flag_show to the logo flag, the sixth flag node, which lies under _logoTextStates
        /// rather than _gifts.
        /// </summary>
        public void multiplierFlagStatesLogo_flag_show()
        {
            Log.Info("Sending event multiplierFlagStatesLogo flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }


        public void multiplierFlagStatesLogo_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStatesLogo flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStatesLogo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Hides the logo flag. The string is the same one used for the gift flags; only the node
        /// differs.
        /// </summary>
        public void multiplierFlagStatesLogo_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }


        public void multiplierFlagStatesLogo_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStatesLogo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }
        /// <summary>
        /// Sends maxedOut_show to the node found from the root. maxedOut_hide is the only other
        /// event this class sends there.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show")));
        }


        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show"));
            }
        }

        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide")));
        }


        /// <summary>
        /// This is the Sync twin of maxedOutStates_maxedOut_hide.
        /// </summary>
        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide"));
            }
        }

        /// <summary>
        /// This handler is attached to _closeBtn.Clicked. An override that does not call this base
        /// version stops CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // Because of the null-conditional call, a click with no subscribers is only logged.
            CloseBtnClicked?.Invoke();
        }
        /// <summary>
        /// The same applies to the buy button: overriding without calling base suppresses
        /// buyBtnClicked.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            buyBtnClicked?.Invoke();
        }
        /// <summary>
        /// Detaches both click handlers before base disposal, so the buttons' Clicked delegates no
        /// longer reference this view. The null checks let Dispose run even when the button fields
        /// were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_buyBtn != null)
                _buyBtn.Clicked -= OnbuyBtnClicked;
            // Base disposal runs last, after both handlers are gone.
            base.Dispose(disposing);
        }

        #endregion
    }
}
