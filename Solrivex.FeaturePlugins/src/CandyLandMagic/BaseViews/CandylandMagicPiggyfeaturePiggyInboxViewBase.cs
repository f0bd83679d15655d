/*
 * Wraps a scene node tree loaded elsewhere and exposes its named parts to code that drives the
 * screen. The constructor adopts the given root as its only child, finds each required descendant
 * by name with BfSearch and throws ViewVerificationException as soon as one is missing. Each
 * method pair sends one fixed string event to one node's StateMachine. The plain form hands the
 * send to ContextMarshaller.MarshalAsync with Game, and the _Sync form uses
 * ContextMarshaller.Marshal or, when asked, sends directly. Clicks on the two buttons are relayed
 * to the public events, and Dispose detaches those relays.
 */
using System;
using System.Runtime.CompilerServices;
using MetroLog;
using Pulse;
using Solrivex.Common;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    /// <summary>
    /// Derives from Node so the wrapper can sit in the scene graph itself, holding the looked-up
    /// root as a child and sharing its bounds.
    /// </summary>
    public class CandylandMagicPiggyfeaturePiggyInboxViewBase : Node
    {
        /// <summary>
        /// The node passed to the constructor, not this wrapper; every other field is found
        /// somewhere beneath it.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _loyaltyPointsText;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Searched inside _buyBtn rather than from the root, so a node of this name elsewhere in
        /// the tree is never picked up.
        /// </summary>
        protected Node _saleBadgeStates;
        protected BitmapTextNode _oldPriceText;
        protected BitmapTextNode _priceText;
        protected Node _gifts;
        protected BitmapTextNode _amount_0;
        protected Node _itemHolder_0;
        protected Node _multiplierFlagStates_0;
        /// <summary>
        /// The name multiplierFlagText is searched twice. This copy comes from under
        /// _multiplierFlagStates_0, and the one in _multiplierFlagStatesLogomultiplierFlagText
        /// comes from under _multiplierFlagStatesLogo, so the two fields hold different nodes.
        /// </summary>
        protected BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
        protected Node _logoTextStates;
        protected Node _multiplierFlagStatesLogo;
        protected BitmapTextNode _multiplierFlagStatesLogomultiplierFlagText;
        protected Node _maxedOutStates;

        /// <summary>
        /// Returns the adopted root, so callers reach the loaded tree without going through this
        /// wrapper's own child list.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
        public ButtonNode BuyBtn { get { return _buyBtn; } }
        public Node SaleBadgeStates { get { return _saleBadgeStates; } }
        public BitmapTextNode OldPriceText { get { return _oldPriceText; } }
        public BitmapTextNode PriceText { get { return _priceText; } }
        public Node Gifts { get { return _gifts; } }
        public BitmapTextNode Amount_0 { get { return _amount_0; } }
        public Node ItemHolder_0 { get { return _itemHolder_0; } }
        public Node MultiplierFlagStates_0 { get { return _multiplierFlagStates_0; } }
        public BitmapTextNode MultiplierFlagStates_0multiplierFlagText { get { return _multiplierFlagStates_0multiplierFlagText; } }
        public Node LogoTextStates { get { return _logoTextStates; } }
        public Node MultiplierFlagStatesLogo { get { return _multiplierFlagStatesLogo; } }
        public BitmapTextNode MultiplierFlagStatesLogomultiplierFlagText { get { return _multiplierFlagStatesLogomultiplierFlagText; } }
        public Node MaxedOutStates { get { return _maxedOutStates; } }

        /// <summary>
        /// One static logger shared by every instance; the constructor, lifecycle and dispose steps
        /// log at Trace, while event sends and clicks log at Info.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPiggyfeaturePiggyInboxViewBase");

        /// <summary>
        /// Raised from OnCloseBtnClicked after the close button's Clicked fires; it stays null
        /// until something subscribes.
        /// </summary>
        public event Action CloseBtnClicked;

        /// <summary>
        /// Raised from OnbuyBtnClicked when the buy button's Clicked fires.
        /// </summary>
        public event Action buyBtnClicked;

        /// <summary>
        /// root must not be null: root.Game is read to build the base call, so a null root throws
        /// NullReferenceException before the body runs.
        /// </summary>
        public CandylandMagicPiggyfeaturePiggyInboxViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copying the bounds makes the wrapper cover the same area as the tree it holds.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // Lookups run after AddChild, so a missing node throws out of the constructor with the
            // root already attached to this half-built wrapper.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace line; all real initialization is left to the base Node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: traces, then defers entirely to the base.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Order matters here: each scoped search runs on a field assigned earlier (saleBadgeStates
        /// on _buyBtn, OldPriceText on _saleBadgeStates, amount_0 on _gifts, and so on), so moving
        /// a child lookup above its parent would dereference null. The two Clicked subscriptions
        /// come last, so a failed lookup leaves no handler attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)  throw new ViewVerificationException("Can not find field _closeBtn");
            _loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null)  throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            _buyBtn = _root.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null)  throw new ViewVerificationException("Can not find field _buyBtn");
            _saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");
            if (_saleBadgeStates == null)  throw new ViewVerificationException("Can not find field _saleBadgeStates");
            _oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");
            if (_oldPriceText == null)  throw new ViewVerificationException("Can not find field _oldPriceText");
            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null)  throw new ViewVerificationException("Can not find field _priceText");
            _gifts = _root.BfSearch<Node>("gifts");
            if (_gifts == null)  throw new ViewVerificationException("Can not find field _gifts");
            _amount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");
            if (_amount_0 == null)  throw new ViewVerificationException("Can not find field _amount_0");
            _itemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0");
            if (_itemHolder_0 == null)  throw new ViewVerificationException("Can not find field _itemHolder_0");
            _multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0");
            if (_multiplierFlagStates_0 == null)  throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");
            _multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_0multiplierFlagText == null)  throw new ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");
            _logoTextStates = _root.BfSearch<Node>("logoTextStates");
            if (_logoTextStates == null)  throw new ViewVerificationException("Can not find field _logoTextStates");
            _multiplierFlagStatesLogo = _logoTextStates.BfSearch<Node>("multiplierFlagStatesLogo");
            if (_multiplierFlagStatesLogo == null)  throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogo");
            _multiplierFlagStatesLogomultiplierFlagText = _multiplierFlagStatesLogo.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStatesLogomultiplierFlagText == null)  throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogomultiplierFlagText");
            _maxedOutStates = _root.BfSearch<Node>("maxedOutStates");
            if (_maxedOutStates == null)  throw new ViewVerificationException("Can not find field _maxedOutStates");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
        }

        /// <summary>
        /// The lambda captures this and reads _closeBtn only when ContextMarshaller runs it, so the
        /// log line can appear before the event actually reaches the state machine.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal; with marshal false it
        /// is sent straight from the caller's context, which suits a caller already on the right
        /// context.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // The direct path skips the Info log, so unmarshalled sends leave no trace in the
                // log.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same pattern as CloseBtn_hide with the event "up"; every sender below differs only in
        /// target node and event string.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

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
        /// Sends "click_sound_play" to the close button's own state machine; which states exist
        /// depends on the loaded tree, not on this class.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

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

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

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
        /// Targets the badge found under the buy button, so sale_show and sale_hide change only
        /// that subtree.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");
            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
        }

        /// <summary>
        /// Sync counterpart of saleBadgeStates_sale_show; marshal defaults to true, so a call with
        /// no argument still goes through ContextMarshaller.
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
        /// Sends "gifts_1" to the gifts container, which also holds amount_0, itemHolder_0 and the
        /// first multiplier flag.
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
        /// Sends "gifts_default" to the same _gifts state machine that gifts_gifts_1 drives.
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
        /// flag_show and flag_hide are also sent to _multiplierFlagStatesLogo below; the strings
        /// are the same, but each pair reaches only its own node's state machine.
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

        public void multiplierFlagStates_0_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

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
        /// text_sale and text_regular go to _logoTextStates, the parent of the logo multiplier
        /// flag, not to the flag itself.
        /// </summary>
        public void logoTextStates_text_sale()
        {
            Log.Info("Sending event logoTextStates text_sale");
            ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale")));
        }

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

        public void logoTextStates_text_regular()
        {
            Log.Info("Sending event logoTextStates text_regular");
            ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular")));
        }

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
        /// Drives the flag found under _logoTextStates, separate from the one under _gifts.
        /// </summary>
        public void multiplierFlagStatesLogo_flag_show()
        {
            Log.Info("Sending event multiplierFlagStatesLogo flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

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

        public void multiplierFlagStatesLogo_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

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
        /// maxedOut_show and maxedOut_hide target _maxedOutStates, found directly under the root.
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

        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
        }

        /// <summary>
        /// Last of the _Sync variants; like the others, passing false sends at once without
        /// logging.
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

        /// <summary>
        /// Hooked to _closeBtn.Clicked in InitializeComponent. Being virtual, a subclass can react
        /// first; an override that skips the base call stops CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // The event field is null when nothing has subscribed, so the check keeps a click with
            // no listeners from throwing.
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Same relay for the buy button, raising buyBtnClicked.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }

        /// <summary>
        /// Detaches both click relays before base disposal so the buttons no longer call into this
        /// wrapper; the null checks cover fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            base.Dispose(disposing);
        }
    }
}
