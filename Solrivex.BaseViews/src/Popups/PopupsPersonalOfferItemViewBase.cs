/*
 * Binds a loaded personal offer item popup tree to typed fields: texts for loyalty points, timer,
 * coins, price and old price, plus the buy coins button. Construction copies the root's bounds,
 * makes the root a child and resolves each node by name, so it fails with
 * ViewVerificationException before returning if the tree lacks any of them. Button clicks are
 * forwarded through the protected virtual OnBuyCoinsBtnClicked to the public BuyCoinsBtnClicked
 * event. Sound state changes are requested through ContextMarshaller, either queued with
 * MarshalAsync or run with Marshal, and Dispose undoes the click subscription.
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
    public class PopupsPersonalOfferItemViewBase : Node
    {
    	#region Static fields
    	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPersonalOfferItemViewBase");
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

    	protected BitmapTextNode _priceText;
    	public BitmapTextNode PriceText { get { return _priceText; } }

    	protected BitmapTextNode _oldPriceText;
    	public BitmapTextNode OldPriceText { get { return _oldPriceText; } }

    	#endregion Public Fields

    	public event Action BuyCoinsBtnClicked;

    	/// <summary>
    	/// Passing a null root fails inside the base call, since root.Game and root.ContentManager
    	/// are read there first.
    	/// </summary>
    	public PopupsPersonalOfferItemViewBase(Node root) : base(root.Game, root.ContentManager)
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
    	/// Lookups run in a fixed order and stop at the first failure; the button's Clicked handler
    	/// is attached only after all six nodes are found.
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
    		_priceText = _root.BfSearch<BitmapTextNode>("PriceText");
    		if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
    		_oldPriceText = _root.BfSearch<BitmapTextNode>("OldPriceText");
    		if (_oldPriceText == null) throw new ViewVerificationException("Can not find field _oldPriceText");
    		_buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
    	}

        public void BuyCoinsBtn_click_sound_play()
        {
        	Log.Info("Sending event BuyCoinsBtn click_sound_play");
        	ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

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

        /// <summary>
        /// Passing false skips both ContextMarshaller and the log line and calls SendEvent on the
        /// current thread.
        /// </summary>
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

        /// <summary>
        /// Subclasses can override this; an override that does not call the base method stops
        /// BuyCoinsBtnClicked from being raised.
        /// </summary>
        protected virtual void OnBuyCoinsBtnClicked()
    	{
    		Log.Info("BuyCoinsBtnClicked");
    		// The local copy keeps the null check and the call on the same delegate instance, even
    		// if a subscriber is removed on another thread in between.
    		var handlers = BuyCoinsBtnClicked;// threading issue.
    		if (handlers != null)
    		{
    			handlers();
    		}
    	}

    	protected override void Dispose(bool disposing)
    	{
    		Log.Trace("Dispose");
    		// Removing the handler breaks the link from the button back to this view; the guard
    		// allows for a button field that was never set.
    		if (_buyCoinsBtn != null) _buyCoinsBtn.Clicked -= OnBuyCoinsBtnClicked;
    		base.Dispose(disposing);
    	}
    }
}
