/*
 * Wraps an authored scene subtree as a popup node, giving code typed access to its named parts and
 * a fixed set of commands. The constructor copies the subtree's bounds, adopts it as a child, then
 * resolves every element and hooks the three button clicks, so after it returns no element field
 * is null. Each command sends one fixed string event to one element's state machine in two forms:
 * queued on the game context, or run through Marshal or directly on the calling thread. Clicks
 * flow from ButtonNode.Clicked through the virtual handlers to the public events, and Dispose
 * removes those hooks.
 */
using System;
using System.Diagnostics;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    /// <summary>
    /// View base for the out-of-rolls popup. It exposes the price, loyalty, prize and dice texts,
    /// three item slots, the booster controller and close, buy and go buttons. Construction fails
    /// if any required element is absent.
    /// </summary>
    public class SnakesAndLaddersPopupsOutOfRollsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The wrapped subtree, set in InitializeComponent before any lookup; it is the start node
        /// for every root-level search and is also returned by SceneRoot.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Target of the show and hide commands, looked up under the name "Modes" with a capital M,
        /// unlike the camel-case names of the other elements.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _buyBtn;
        protected BitmapTextNode _priceTxt;
        protected BitmapTextNode _loyaltyTxt;
        protected Node _boosterController;
        /// <summary>
        /// Each slot's fields are grouped as its container, then the amount text and booster holder
        /// that are searched for beneath that container.
        /// </summary>
        protected Node _itemFieldSize_2;
        protected BitmapTextNode _itemFieldSize_2amount;
        protected Node _itemFieldSize_2boosterHolder;
        /// <summary>
        /// Although it sits between two slot groups, diceAmount_0 is searched from the root, not
        /// inside itemFieldSize_2.
        /// </summary>
        protected BitmapTextNode _diceAmount_0;
        protected Node _itemFieldSize_1;
        protected BitmapTextNode _itemFieldSize_1amount;
        protected Node _itemFieldSize_1boosterHolder;
        protected Node _itemFieldSize;
        protected BitmapTextNode _itemFieldSizeamount;
        protected Node _itemFieldSizeboosterHolder;
        protected BitmapTextNode _prizeTxt;
        protected Node _bgFieldSize;
        protected ButtonNode _goBtn;
        /// <summary>
        /// The properties return the fields as they are, with no check or copy, so a derived class
        /// that reassigns a protected field changes what its property returns.
        /// </summary>
        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public ButtonNode CloseBtn => _closeBtn;
        public ButtonNode BuyBtn => _buyBtn;
        public BitmapTextNode PriceTxt => _priceTxt;
        public BitmapTextNode LoyaltyTxt => _loyaltyTxt;
        public Node BoosterController => _boosterController;
        public Node ItemFieldSize_2 => _itemFieldSize_2;
        public BitmapTextNode ItemFieldSize_2amount => _itemFieldSize_2amount;
        public Node ItemFieldSize_2boosterHolder => _itemFieldSize_2boosterHolder;
        public BitmapTextNode DiceAmount_0 => _diceAmount_0;
        public Node ItemFieldSize_1 => _itemFieldSize_1;
        public BitmapTextNode ItemFieldSize_1amount => _itemFieldSize_1amount;
        public Node ItemFieldSize_1boosterHolder => _itemFieldSize_1boosterHolder;
        public Node ItemFieldSize => _itemFieldSize;
        public BitmapTextNode ItemFieldSizeamount => _itemFieldSizeamount;
        public Node ItemFieldSizeboosterHolder => _itemFieldSizeboosterHolder;
        public BitmapTextNode PrizeTxt => _prizeTxt;
        public Node BgFieldSize => _bgFieldSize;
        public ButtonNode GoBtn => _goBtn;

        /// <summary>
        /// Each event is raised synchronously from the matching On...Clicked handler, so
        /// subscribers run inside the button's Clicked dispatch.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action buyBtnClicked;
        public event Action goBtnClicked;

        /// <summary>
        /// AddChild runs before InitializeComponent, so a lookup failure throws after the root is
        /// already attached to this node.
        /// </summary>
        public SnakesAndLaddersPopupsOutOfRollsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // Log is declared at the end of the class, but static initializers have run before any
            // constructor uses it, so its position does not leave it null here.
            Log.Trace("Constructor");
            // root is already dereferenced for Game and ContentManager in the base-constructor
            // call, so a null root throws there before this line runs.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups start from root itself rather than from this wrapper node, so the wrapper is
            // never a candidate match.
            InitializeComponent(root);
        }

        /// <summary>
        /// Both lifecycle overrides only add a trace entry around the base Node behaviour.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each item slot's "amount" and "boosterHolder" are searched inside that slot, not from
        /// the root. Those names repeat across the three slots, and a root-wide search would return
        /// the first match only. For example, itemFieldSize_1amount comes from itemFieldSize_1's
        /// own subtree. Breadth-first search from the root is used for uniquely named elements such
        /// as "itemFieldSize", which is a separate node from "itemFieldSize_1" and
        /// "itemFieldSize_2". Any missing element throws ViewVerificationException, and click
        /// handlers attach only after all nineteen lookups pass.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _buyBtn = _root.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null)
                throw new ViewVerificationException("Can not find field _buyBtn");
            _priceTxt = _root.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null)
                throw new ViewVerificationException("Can not find field _priceTxt");
            _loyaltyTxt = _root.BfSearch<BitmapTextNode>("loyaltyTxt");
            if (_loyaltyTxt == null)
                throw new ViewVerificationException("Can not find field _loyaltyTxt");
            _boosterController = _root.BfSearch<Node>("boosterController");
            if (_boosterController == null)
                throw new ViewVerificationException("Can not find field _boosterController");
            _itemFieldSize_2 = _root.BfSearch<Node>("itemFieldSize_2");
            if (_itemFieldSize_2 == null)
                throw new ViewVerificationException("Can not find field _itemFieldSize_2");
            _itemFieldSize_2amount = _itemFieldSize_2.BfSearch<BitmapTextNode>("amount");
            if (_itemFieldSize_2amount == null)
                throw new ViewVerificationException("Can not find field _itemFieldSize_2amount");
            _itemFieldSize_2boosterHolder = _itemFieldSize_2.BfSearch<Node>("boosterHolder");
            if (_itemFieldSize_2boosterHolder == null)
                throw new ViewVerificationException("Can not find field _itemFieldSize_2boosterHolder");
            _diceAmount_0 = _root.BfSearch<BitmapTextNode>("diceAmount_0");
            if (_diceAmount_0 == null)
                throw new ViewVerificationException("Can not find field _diceAmount_0");
            _itemFieldSize_1 = _root.BfSearch<Node>("itemFieldSize_1");
            if (_itemFieldSize_1 == null)
                throw new ViewVerificationException("Can not find field _itemFieldSize_1");
            _itemFieldSize_1amount = _itemFieldSize_1.BfSearch<BitmapTextNode>("amount");
            if (_itemFieldSize_1amount == null)
                throw new ViewVerificationException("Can not find field _itemFieldSize_1amount");
            _itemFieldSize_1boosterHolder = _itemFieldSize_1.BfSearch<Node>("boosterHolder");
            if (_itemFieldSize_1boosterHolder == null)
                throw new ViewVerificationException("Can not find field _itemFieldSize_1boosterHolder");
            _itemFieldSize = _root.BfSearch<Node>("itemFieldSize");
            if (_itemFieldSize == null)
                throw new ViewVerificationException("Can not find field _itemFieldSize");
            _itemFieldSizeamount = _itemFieldSize.BfSearch<BitmapTextNode>("amount");
            if (_itemFieldSizeamount == null)
                throw new ViewVerificationException("Can not find field _itemFieldSizeamount");
            _itemFieldSizeboosterHolder = _itemFieldSize.BfSearch<Node>("boosterHolder");
            if (_itemFieldSizeboosterHolder == null)
                throw new ViewVerificationException("Can not find field _itemFieldSizeboosterHolder");
            _prizeTxt = _root.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeTxt == null)
                throw new ViewVerificationException("Can not find field _prizeTxt");
            _bgFieldSize = _root.BfSearch<Node>("bgFieldSize");
            if (_bgFieldSize == null)
                throw new ViewVerificationException("Can not find field _bgFieldSize");
            _goBtn = _root.BfSearch<ButtonNode>("goBtn");
            if (_goBtn == null)
                throw new ViewVerificationException("Can not find field _goBtn");

            _closeBtn.Clicked += OncloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
            _goBtn.Clicked += OngoBtnClicked;

        }

        /// <summary>
        /// Sent asynchronously on the game context, so the caller cannot rely on the popup being
        /// hidden when this returns.
        /// </summary>
        public void Modes_hide()
        {
            // The entry is logged on the calling thread when the send is queued, so it can appear
            // before the state machine reacts.
            Log.Info("Sending event Modes hide");
            // The lambda reads _modes when it runs on the game context, not when it is queued, so
            // reassigning that protected field in between changes which node gets the event.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Passing false skips marshalling and logging and sends on the current thread, which must
        /// already be the game context.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // With the default true, Modes_hide_Sync() logs and passes the same send to Marshal
            // rather than MarshalAsync.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Pairs with Modes_hide: the target is the same Modes state machine, and the event string
        /// is "show".
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sound events go to the button's own state machine, not to Modes, so each button's sound
        /// is addressed separately.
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
        /// Sending sound_stop does not check whether a sound_play was sent earlier; the state
        /// machine gets the event either way.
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
        /// The buyBtn sound commands follow the closeBtn pattern and differ only in the target
        /// button.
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
        /// The booster methods send their state names unchanged to the boosterController state
        /// machine. This one sends "boosterController_two_booster". The event name must match a
        /// state-machine event in the scene, or nothing changes.
        /// </summary>
        public void boosterController_boosterController_two_booster()
        {
            // The log text and the event string both follow from the method name: the target is
            // boosterController and the event is boosterController_two_booster.
            Log.Info("Sending event boosterController boosterController_two_booster");
            ContextMarshaller.MarshalAsync(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_two_booster")));
        }

        public void boosterController_boosterController_two_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterController boosterController_two_booster");
                ContextMarshaller.Marshal(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_two_booster")));
            }
            else
            {
                _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_two_booster"));
            }
        }

        /// <summary>
        /// Sends boosterController_no_booster to the same state machine as the other booster
        /// commands; this class does not track which booster event was sent last.
        /// </summary>
        public void boosterController_boosterController_no_booster()
        {
            Log.Info("Sending event boosterController boosterController_no_booster");
            ContextMarshaller.MarshalAsync(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_no_booster")));
        }

        public void boosterController_boosterController_no_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterController boosterController_no_booster");
                ContextMarshaller.Marshal(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_no_booster")));
            }
            else
            {
                _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_no_booster"));
            }
        }

        /// <summary>
        /// This is the only booster event whose name lacks the "boosterController" prefix. It sends
        /// "hotDealController_booster_0" as written.
        /// </summary>
        public void boosterController_hotDealController_booster_0()
        {
            // Although the event name begins with hotDealController, it still goes to
            // _boosterController's state machine.
            Log.Info("Sending event boosterController hotDealController_booster_0");
            ContextMarshaller.MarshalAsync(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
        }

        public void boosterController_hotDealController_booster_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterController hotDealController_booster_0");
                ContextMarshaller.Marshal(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
            }
            else
            {
                _boosterController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
            }
        }

        public void boosterController_boosterController_booster()
        {
            // Async counterpart of the method below, sending "boosterController_booster" through
            // MarshalAsync.
            Log.Info("Sending event boosterController boosterController_booster");
            ContextMarshaller.MarshalAsync(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_booster")));
        }

        /// <summary>
        /// The synchronous variant blocks until the game context runs the send, unless marshal is
        /// false.
        /// </summary>
        public void boosterController_boosterController_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterController boosterController_booster");
                ContextMarshaller.Marshal(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_booster")));
            }
            else
            {
                _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_booster"));
            }
        }

        /// <summary>
        /// The click handlers raise the public events only when a subscriber exists. An override
        /// that skips the base call also drops the event.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            // The click is logged before the subscriber check, so it is recorded even when nobody
            // listens to closeBtnClicked.
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }

        protected virtual void OngoBtnClicked()
        {
            Log.Info("goBtnClicked");
            if (goBtnClicked != null)
            {
                goBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the three click handlers before base disposal. The null checks cover disposal
        /// after a constructor that failed partway through lookups.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removal uses the same method groups as the subscriptions, so each -= matches its +=;
            // removing a handler that was never added has no effect.
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            if (_buyBtn != null)
                _buyBtn.Clicked -= OnbuyBtnClicked;
            if (_goBtn != null)
                _goBtn.Clicked -= OngoBtnClicked;
            // base.Dispose runs only after all three handlers are detached, so Clicked no longer
            // calls into this class during base disposal.
            base.Dispose(disposing);
        }

        /// <summary>
        /// All instances share one logger, whose name is a plain string that matches the class
        /// name; renaming the class does not change it.
        /// </summary>
        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersPopupsOutOfRollsViewBase");
    }
}
