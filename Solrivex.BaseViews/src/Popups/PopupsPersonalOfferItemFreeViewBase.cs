/*
 * Wraps a loaded scene tree for a personal offer item popup, exposing its text nodes and buy
 * button and turning button clicks into a C# event. The constructor copies the root's bounds, adds
 * the root as a child and looks up each named node, throwing ViewVerificationException at the
 * first missing one, so a constructed instance has all six node fields set. The paired sound
 * methods push a named event into the button's state machine: the plain one goes through
 * ContextMarshaller.MarshalAsync, and the _Sync one goes through ContextMarshaller.Marshal or,
 * with marshal false, sends directly. Dispose removes the click subscription made during
 * construction.
 */
using System;
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPersonalOfferItemFreeViewBase : Node
    {
    	#region Static fields
    	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPersonalOfferItemFreeViewBase");
    	#endregion Static fields

    	#region Public Fields

    	protected Node _root;
    	public Node SceneRoot { get { return _root; } }

    	protected BitmapTextNode _loyaltyPointsText;
    	public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }

    	protected BitmapTextNode _timerText;
    	public BitmapTextNode TimerText { get { return _timerText; } }

    	protected ButtonNode _buyCoinsBtn;
    	public ButtonNode BuyCoinsBtn { get { return _buyCoinsBtn; } }

    	protected BitmapTextNode _coinsText;
    	public BitmapTextNode CoinsText { get { return _coinsText; } }

    	protected BitmapTextNode _oldPriceText;
    	public BitmapTextNode OldPriceText { get { return _oldPriceText; } }

    	protected BitmapTextNode _priceText;
    	public BitmapTextNode PriceText { get { return _priceText; } }

    	#endregion Public Fields

    	public event Action BuyCoinsBtnClicked;

    	/// <summary>
    	/// root must not be null, because the base call reads root.Game and root.ContentManager
    	/// before any other step runs.
    	/// </summary>
    	public PopupsPersonalOfferItemFreeViewBase(Node root) : base(root.Game, root.ContentManager)
    	{
    		Log.Trace("Constructor");
    		BoundingRect = root.BoundingRect;
    		AddChild(root);
    		InitializeComponent(root);
    	}
    	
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
    	/// Each node is found by name under root with BfSearch and checked straight away; the
    	/// Clicked subscription is the last step, so if any lookup throws, no handler has been
    	/// attached to the button.
    	/// </summary>
    	private void InitializeComponent(Node root)
    	{
    		_root = root;
    		_loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
    		if (_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
    		_timerText = _root.BfSearch<BitmapTextNode>("TimerText");
    		if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
    		_buyCoinsBtn = _root.BfSearch<ButtonNode>("BuyCoinsBtn");
    		if (_buyCoinsBtn == null) throw new ViewVerificationException("Can not find field _buyCoinsBtn");
    		_coinsText = _root.BfSearch<BitmapTextNode>("CoinsText");
    		if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
    		_oldPriceText = _root.BfSearch<BitmapTextNode>("OldPriceText");
    		if (_oldPriceText == null) throw new ViewVerificationException("Can not find field _oldPriceText");
    		_priceText = _root.BfSearch<BitmapTextNode>("PriceText");
    		if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
    		_buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
    	}

        public void BuyCoinsBtn_click_sound_play()
        {
        	Log.Info("Sending event BuyCoinsBtn click_sound_play");
        	ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal false the event is sent on the calling thread and nothing is logged; the
        /// default true takes the Marshal path instead of MarshalAsync.
        /// </summary>
        public void BuyCoinsBtn_click_sound_play_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event BuyCoinsBtn click_sound_play");
        		ContextMarshaller.Marshal(Game, () => _buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        		return;
        	}
        	_buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        public void BuyCoinsBtn_click_sound_default()
        {
        	Log.Info("Sending event BuyCoinsBtn click_sound_default");
        	ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void BuyCoinsBtn_click_sound_default_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event BuyCoinsBtn click_sound_default");
        		ContextMarshaller.Marshal(Game, () => _buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        		return;
        	}
        	_buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        protected virtual void OnBuyCoinsBtnClicked()
    	{
    		Log.Info("BuyCoinsBtnClicked");
    		// Copying the delegate to a local first means that an unsubscribe on another thread
    		// between the null check and the call cannot make the call throw
    		// NullReferenceException.
    		var handlers = BuyCoinsBtnClicked;// threading issue.
    		if (handlers != null)
    		{
    			handlers();
    		}
    	}

    	protected override void Dispose(bool disposing)
    	{
    		Log.Trace("Dispose");
    		// The null check covers a view whose button field was never assigned; unsubscribing
    		// stops the button from calling back into a disposed view.
    		if (_buyCoinsBtn != null) _buyCoinsBtn.Clicked -= OnBuyCoinsBtnClicked;
    		base.Dispose(disposing);
    	}
    }
}
