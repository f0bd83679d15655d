/*
 * Wraps a loaded scene tree for a popup with four purchase slots (coins, loyalty points, price,
 * old price and buy button each), a timer text and a close button. The constructor adopts the
 * given root as a child, then resolves every named node beneath "Modes" and stops with
 * ViewVerificationException at the first missing one. Button clicks are forwarded to public Action
 * events through protected virtual handlers, and Dispose detaches those handlers again. The
 * remaining public methods send fixed string events to the state machine of Modes or of one
 * button, either through ContextMarshaller with the Game or directly on the calling thread.
 */
namespace Solrivex.BaseViews.Popups
{
using System;
using System.Runtime.CompilerServices;

using Solrivex.Common;
using Solrivex.Common.View;

using Pulse.Scene;
using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Components;
using Pulse.Audio;

using MetroLog;

#pragma warning disable 108 // new keyword hiding

    /// <summary>
    /// Base view that only binds to nodes and forwards events; behaviour such as filling texts or
    /// reacting to purchases is left to subclasses or to callers subscribing to the events.
    /// </summary>
    public class PopupsPersonalOfferMultiplePersonalOfferViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance, named after this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPersonalOfferMultiplePersonalOfferViewBase");

        protected Node _root;
        /// <summary>
        /// Parent of every other looked-up node: all lookups search beneath it, so a node placed
        /// outside Modes would fail verification even if it exists under the root.
        /// </summary>
        protected Node _modes;
	/// <summary>
	/// Each of these fields is assigned in InitializeComponent; once the constructor returns they
	/// are all non-null, because any missing node throws before construction completes.
	/// </summary>
	protected BitmapTextNode _loyaltyPointsText_4;
	protected ButtonNode _buyCoinsBtn_4;
	protected BitmapTextNode _loyaltyPointsText_3;
	protected ButtonNode _buyCoinsBtn_3;
	protected BitmapTextNode _loyaltyPointsText_2;
	protected ButtonNode _buyCoinsBtn_2;
	protected BitmapTextNode _loyaltyPointsText_1;
	protected BitmapTextNode _coinsText_4;
	protected BitmapTextNode _timerText;
	protected ButtonNode _buyCoinsBtn_1;
	protected BitmapTextNode _coinsText_3;
	protected BitmapTextNode _priceText_4;
	protected ButtonNode _closeBtn;
	protected BitmapTextNode _coinsText_2;
	protected BitmapTextNode _priceText_3;
	protected BitmapTextNode _coinsText_1;
	protected BitmapTextNode _priceText_2;
	protected BitmapTextNode _priceText_1;
	protected BitmapTextNode _oldPriceText_4;
	protected BitmapTextNode _oldPriceText_3;
	protected BitmapTextNode _oldPriceText_2;
	protected BitmapTextNode _oldPriceText_1;
        /// <summary>
        /// Read-only accessors so callers outside the class hierarchy can reach the bound nodes
        /// without being able to replace them.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
	public BitmapTextNode LoyaltyPointsText_4 { get { return _loyaltyPointsText_4; } }
	public ButtonNode BuyCoinsBtn_4 { get { return _buyCoinsBtn_4; } }
	public BitmapTextNode LoyaltyPointsText_3 { get { return _loyaltyPointsText_3; } }
	public ButtonNode BuyCoinsBtn_3 { get { return _buyCoinsBtn_3; } }
	public BitmapTextNode LoyaltyPointsText_2 { get { return _loyaltyPointsText_2; } }
	public ButtonNode BuyCoinsBtn_2 { get { return _buyCoinsBtn_2; } }
	public BitmapTextNode LoyaltyPointsText_1 { get { return _loyaltyPointsText_1; } }
	public BitmapTextNode CoinsText_4 { get { return _coinsText_4; } }
	public BitmapTextNode TimerText { get { return _timerText; } }
	public ButtonNode BuyCoinsBtn_1 { get { return _buyCoinsBtn_1; } }
	public BitmapTextNode CoinsText_3 { get { return _coinsText_3; } }
	public BitmapTextNode PriceText_4 { get { return _priceText_4; } }
	public ButtonNode CloseBtn { get { return _closeBtn; } }
	public BitmapTextNode CoinsText_2 { get { return _coinsText_2; } }
	public BitmapTextNode PriceText_3 { get { return _priceText_3; } }
	public BitmapTextNode CoinsText_1 { get { return _coinsText_1; } }
	public BitmapTextNode PriceText_2 { get { return _priceText_2; } }
	public BitmapTextNode PriceText_1 { get { return _priceText_1; } }
	public BitmapTextNode OldPriceText_4 { get { return _oldPriceText_4; } }
	public BitmapTextNode OldPriceText_3 { get { return _oldPriceText_3; } }
	public BitmapTextNode OldPriceText_2 { get { return _oldPriceText_2; } }
	public BitmapTextNode OldPriceText_1 { get { return _oldPriceText_1; } }

	/// <summary>
	/// Raised by the matching On...Clicked handler; with no subscribers a click produces only a log
	/// entry.
	/// </summary>
	public event Action BuyCoinsBtn_4Clicked;
	public event Action BuyCoinsBtn_3Clicked;
	public event Action BuyCoinsBtn_2Clicked;
	public event Action BuyCoinsBtn_1Clicked;
	public event Action CloseBtnClicked;

        /// <summary>
        /// The root is dereferenced for Game and ContentManager before anything else, so a null
        /// root fails in the base call.
        /// </summary>
        public PopupsPersonalOfferMultiplePersonalOfferViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Bounds are copied from the root so this wrapper covers the same area as the tree it
            // wraps.
            this.BoundingRect = root.BoundingRect;
            AddChild(root);

            // Runs last; if it throws, the root has already been added as a child when the
            // exception leaves the constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only trace logging; initialization itself is left to the base class.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Adds only trace logging before deferring to the base class; click handlers are detached
        /// in Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up nodes one by one in a fixed order with BfSearch, each by its exact name and
        /// type, and throws on the first null. Fields after the failing one stay null. Click
        /// handlers are attached only after every lookup has succeeded, so a failed verification
        /// leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _loyaltyPointsText_4 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_4");
            if (_loyaltyPointsText_4 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_4");
            _buyCoinsBtn_4 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_4");
            if (_buyCoinsBtn_4 == null) throw new ViewVerificationException("Can not find field _buyCoinsBtn_4");
            _loyaltyPointsText_3 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_3");
            if (_loyaltyPointsText_3 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_3");
            _buyCoinsBtn_3 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_3");
            if (_buyCoinsBtn_3 == null) throw new ViewVerificationException("Can not find field _buyCoinsBtn_3");
            _loyaltyPointsText_2 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_2");
            if (_loyaltyPointsText_2 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_2");
            _buyCoinsBtn_2 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_2");
            if (_buyCoinsBtn_2 == null) throw new ViewVerificationException("Can not find field _buyCoinsBtn_2");
            _loyaltyPointsText_1 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_1");
            if (_loyaltyPointsText_1 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_1");
            _coinsText_4 = _modes.BfSearch<BitmapTextNode>("CoinsText_4");
            if (_coinsText_4 == null) throw new ViewVerificationException("Can not find field _coinsText_4");
            _timerText = _modes.BfSearch<BitmapTextNode>("TimerText");
            if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
            _buyCoinsBtn_1 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_1");
            if (_buyCoinsBtn_1 == null) throw new ViewVerificationException("Can not find field _buyCoinsBtn_1");
            _coinsText_3 = _modes.BfSearch<BitmapTextNode>("CoinsText_3");
            if (_coinsText_3 == null) throw new ViewVerificationException("Can not find field _coinsText_3");
            _priceText_4 = _modes.BfSearch<BitmapTextNode>("PriceText_4");
            if (_priceText_4 == null) throw new ViewVerificationException("Can not find field _priceText_4");
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _coinsText_2 = _modes.BfSearch<BitmapTextNode>("CoinsText_2");
            if (_coinsText_2 == null) throw new ViewVerificationException("Can not find field _coinsText_2");
            _priceText_3 = _modes.BfSearch<BitmapTextNode>("PriceText_3");
            if (_priceText_3 == null) throw new ViewVerificationException("Can not find field _priceText_3");
            _coinsText_1 = _modes.BfSearch<BitmapTextNode>("CoinsText_1");
            if (_coinsText_1 == null) throw new ViewVerificationException("Can not find field _coinsText_1");
            _priceText_2 = _modes.BfSearch<BitmapTextNode>("PriceText_2");
            if (_priceText_2 == null) throw new ViewVerificationException("Can not find field _priceText_2");
            _priceText_1 = _modes.BfSearch<BitmapTextNode>("PriceText_1");
            if (_priceText_1 == null) throw new ViewVerificationException("Can not find field _priceText_1");
            _oldPriceText_4 = _modes.BfSearch<BitmapTextNode>("OldPriceText_4");
            if (_oldPriceText_4 == null) throw new ViewVerificationException("Can not find field _oldPriceText_4");
            _oldPriceText_3 = _modes.BfSearch<BitmapTextNode>("OldPriceText_3");
            if (_oldPriceText_3 == null) throw new ViewVerificationException("Can not find field _oldPriceText_3");
            _oldPriceText_2 = _modes.BfSearch<BitmapTextNode>("OldPriceText_2");
            if (_oldPriceText_2 == null) throw new ViewVerificationException("Can not find field _oldPriceText_2");
            _oldPriceText_1 = _modes.BfSearch<BitmapTextNode>("OldPriceText_1");
            if (_oldPriceText_1 == null) throw new ViewVerificationException("Can not find field _oldPriceText_1");

	    _buyCoinsBtn_4.Clicked += OnBuyCoinsBtn_4Clicked;
	    _buyCoinsBtn_3.Clicked += OnBuyCoinsBtn_3Clicked;
	    _buyCoinsBtn_2.Clicked += OnBuyCoinsBtn_2Clicked;
	    _buyCoinsBtn_1.Clicked += OnBuyCoinsBtn_1Clicked;
	    _closeBtn.Clicked += OnCloseBtnClicked;
        }


/// <summary>
/// Logs and hands the send to ContextMarshaller.MarshalAsync with the Game. The lambda reads _modes
/// when the marshaller runs it, not when this method is called.
/// </summary>
public void Modes_po_3()
{
    Log.Info("Sending event Modes po_3");

    ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_3")));
}

/// <summary>
/// With marshal true, logs and sends through ContextMarshaller.Marshal; with false, sends directly
/// on the calling thread and writes no log entry, so the caller must already be in a context where
/// touching the state machine is allowed.
/// </summary>
public void Modes_po_3_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event Modes po_3");
    ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_3")));}
else
{
    _modes.StateMachine.SendEvent(new ParamEvent<string>("po_3"));
}
}

/// <summary>
/// Same pattern as Modes_po_3, sending "po_4" to the Modes state machine.
/// </summary>
public void Modes_po_4()
{
    Log.Info("Sending event Modes po_4");

    ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_4")));
}

/// <summary>
/// Same marshal switch as Modes_po_3_Sync, for "po_4".
/// </summary>
public void Modes_po_4_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event Modes po_4");
    ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_4")));}
else
{
    _modes.StateMachine.SendEvent(new ParamEvent<string>("po_4"));
}
}

/// <summary>
/// Same pattern again, sending "po_2"; each call builds a new ParamEvent instance.
/// </summary>
public void Modes_po_2()
{
    Log.Info("Sending event Modes po_2");

    ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_2")));
}

/// <summary>
/// Same marshal switch, for "po_2".
/// </summary>
public void Modes_po_2_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event Modes po_2");
    ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_2")));}
else
{
    _modes.StateMachine.SendEvent(new ParamEvent<string>("po_2"));
}
}

/// <summary>
/// Targets the button's own state machine rather than Modes, sending "click_sound_play" through
/// MarshalAsync.
/// </summary>
public void BuyCoinsBtn_4_click_sound_play()
{
    Log.Info("Sending event BuyCoinsBtn_4 click_sound_play");

    ContextMarshaller.MarshalAsync(this.Game, () => _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}

/// <summary>
/// Sync variant of the above; the unmarshalled branch skips logging.
/// </summary>
public void BuyCoinsBtn_4_click_sound_play_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event BuyCoinsBtn_4 click_sound_play");
    ContextMarshaller.Marshal(this.Game, () => _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));}
else
{
    _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
}
}

/// <summary>
/// Sends "click_sound_default" to the same button's state machine; whether it undoes
/// click_sound_play depends on that state machine's definition.
/// </summary>
public void BuyCoinsBtn_4_click_sound_default()
{
    Log.Info("Sending event BuyCoinsBtn_4 click_sound_default");

    ContextMarshaller.MarshalAsync(this.Game, () => _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
}

/// <summary>
/// Sync variant with the same marshal switch.
/// </summary>
public void BuyCoinsBtn_4_click_sound_default_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event BuyCoinsBtn_4 click_sound_default");
    ContextMarshaller.Marshal(this.Game, () => _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));}
else
{
    _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
}
}

/// <summary>
/// Same pair of sound events as for BuyCoinsBtn_4, here for BuyCoinsBtn_3.
/// </summary>
public void BuyCoinsBtn_3_click_sound_play()
{
    Log.Info("Sending event BuyCoinsBtn_3 click_sound_play");

    ContextMarshaller.MarshalAsync(this.Game, () => _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}

public void BuyCoinsBtn_3_click_sound_play_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event BuyCoinsBtn_3 click_sound_play");
    ContextMarshaller.Marshal(this.Game, () => _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));}
else
{
    _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
}
}

/// <summary>
/// "click_sound_default" for BuyCoinsBtn_3, queued through MarshalAsync.
/// </summary>
public void BuyCoinsBtn_3_click_sound_default()
{
    Log.Info("Sending event BuyCoinsBtn_3 click_sound_default");

    ContextMarshaller.MarshalAsync(this.Game, () => _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
}

public void BuyCoinsBtn_3_click_sound_default_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event BuyCoinsBtn_3 click_sound_default");
    ContextMarshaller.Marshal(this.Game, () => _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));}
else
{
    _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
}
}

/// <summary>
/// Same sound events, here for BuyCoinsBtn_2.
/// </summary>
public void BuyCoinsBtn_2_click_sound_play()
{
    Log.Info("Sending event BuyCoinsBtn_2 click_sound_play");

    ContextMarshaller.MarshalAsync(this.Game, () => _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}

public void BuyCoinsBtn_2_click_sound_play_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event BuyCoinsBtn_2 click_sound_play");
    ContextMarshaller.Marshal(this.Game, () => _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));}
else
{
    _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
}
}

public void BuyCoinsBtn_2_click_sound_default()
{
    Log.Info("Sending event BuyCoinsBtn_2 click_sound_default");

    ContextMarshaller.MarshalAsync(this.Game, () => _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
}

public void BuyCoinsBtn_2_click_sound_default_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event BuyCoinsBtn_2 click_sound_default");
    ContextMarshaller.Marshal(this.Game, () => _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));}
else
{
    _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
}
}

/// <summary>
/// Same sound events, here for BuyCoinsBtn_1.
/// </summary>
public void BuyCoinsBtn_1_click_sound_play()
{
    Log.Info("Sending event BuyCoinsBtn_1 click_sound_play");

    ContextMarshaller.MarshalAsync(this.Game, () => _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}

public void BuyCoinsBtn_1_click_sound_play_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event BuyCoinsBtn_1 click_sound_play");
    ContextMarshaller.Marshal(this.Game, () => _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));}
else
{
    _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
}
}

public void BuyCoinsBtn_1_click_sound_default()
{
    Log.Info("Sending event BuyCoinsBtn_1 click_sound_default");

    ContextMarshaller.MarshalAsync(this.Game, () => _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
}

public void BuyCoinsBtn_1_click_sound_default_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event BuyCoinsBtn_1 click_sound_default");
    ContextMarshaller.Marshal(this.Game, () => _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));}
else
{
    _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
}
}

/// <summary>
/// Same sound events, sent to the close button's state machine.
/// </summary>
public void CloseBtn_click_sound_play()
{
    Log.Info("Sending event CloseBtn click_sound_play");

    ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}

public void CloseBtn_click_sound_play_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event CloseBtn click_sound_play");
    ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));}
else
{
    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
}
}

/// <summary>
/// "click_sound_default" for the close button through MarshalAsync.
/// </summary>
public void CloseBtn_click_sound_default()
{
    Log.Info("Sending event CloseBtn click_sound_default");

    ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
}

public void CloseBtn_click_sound_default_Sync(bool marshal = true)
{
if (marshal)
{

    Log.Info("Sending event CloseBtn click_sound_default");
    ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));}
else
{
    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
}
}


        /// <summary>
        /// Attached to the button's Clicked in InitializeComponent. Logs, then invokes the public
        /// event only if it has subscribers. An override that does not call base stops the event
        /// from being raised.
        /// </summary>
        protected virtual void OnBuyCoinsBtn_4Clicked()
        {
            Log.Info("BuyCoinsBtn_4Clicked");
            if (BuyCoinsBtn_4Clicked != null)
            {
                BuyCoinsBtn_4Clicked();
            }
        }
        /// <summary>
        /// Same forwarding for BuyCoinsBtn_3.
        /// </summary>
        protected virtual void OnBuyCoinsBtn_3Clicked()
        {
            Log.Info("BuyCoinsBtn_3Clicked");
            if (BuyCoinsBtn_3Clicked != null)
            {
                BuyCoinsBtn_3Clicked();
            }
        }
        /// <summary>
        /// Same forwarding for BuyCoinsBtn_2.
        /// </summary>
        protected virtual void OnBuyCoinsBtn_2Clicked()
        {
            Log.Info("BuyCoinsBtn_2Clicked");
            if (BuyCoinsBtn_2Clicked != null)
            {
                BuyCoinsBtn_2Clicked();
            }
        }
        /// <summary>
        /// Same forwarding for BuyCoinsBtn_1.
        /// </summary>
        protected virtual void OnBuyCoinsBtn_1Clicked()
        {
            Log.Info("BuyCoinsBtn_1Clicked");
            if (BuyCoinsBtn_1Clicked != null)
            {
                BuyCoinsBtn_1Clicked();
            }
        }
        /// <summary>
        /// Same forwarding for the close button; closing the popup is left to subscribers.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the click handlers whatever the value of disposing. The null checks cover a
        /// view whose InitializeComponent threw partway and left later button fields unset.
        /// Base.Dispose runs after unsubscribing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._buyCoinsBtn_4 != null)  this._buyCoinsBtn_4.Clicked -= OnBuyCoinsBtn_4Clicked;
            if (this._buyCoinsBtn_3 != null)  this._buyCoinsBtn_3.Clicked -= OnBuyCoinsBtn_3Clicked;
            if (this._buyCoinsBtn_2 != null)  this._buyCoinsBtn_2.Clicked -= OnBuyCoinsBtn_2Clicked;
            if (this._buyCoinsBtn_1 != null)  this._buyCoinsBtn_1.Clicked -= OnBuyCoinsBtn_1Clicked;
            if (this._closeBtn != null)  this._closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }

#pragma warning restore 108
}
