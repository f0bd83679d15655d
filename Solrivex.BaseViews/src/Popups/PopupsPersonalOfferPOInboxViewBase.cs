/*
 * Wraps a loaded scene subtree as a popup view. The constructor takes the subtree's root node,
 * copies its bounds, attaches it as a child and then looks up six named children: four text nodes
 * and two buttons. If any of them is absent, it throws ViewVerificationException. Button clicks
 * flow from each button's Clicked event into the virtual On...Clicked methods, which raise the
 * public BuyCoinsBtnClicked and CloseBtnClicked events. The other public methods push string
 * events into a button's StateMachine in two forms: one via ContextMarshaller.MarshalAsync, and a
 * _Sync form via ContextMarshaller.Marshal or a direct call. Dispose removes the click handlers
 * added during construction.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsPersonalOfferPOInboxViewBase : Node
	{
		/// <summary>
		/// Holds the subtree passed to the constructor. Every named child below is looked up inside
		/// it, and SceneRoot returns it unchanged.
		/// </summary>
		protected Node                          _root;
		
		protected BitmapTextNode         _coinsText;
		protected BitmapTextNode         _priceText;
		protected BitmapTextNode         _loyaltyPointsText;
		protected BitmapTextNode         _timerText;
		protected ButtonNode             _buyCoinsBtn;
		protected ButtonNode             _closeBtn;

		
		public Node SceneRoot { get { return _root; } }
		
		public BitmapTextNode CoinsText { get { return _coinsText; } }
		public BitmapTextNode PriceText { get { return _priceText; } }
		public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
		public BitmapTextNode TimerText { get { return _timerText; } }
		public ButtonNode BuyCoinsBtn { get { return _buyCoinsBtn; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPersonalOfferPOInboxViewBase");
		
		/// <summary>
		/// root must not be null, because root.Game is read for the base constructor before the
		/// body runs. The root is attached before InitializeComponent runs, so a missing child
		/// throws after the subtree is already under this node.
		/// </summary>
		public PopupsPersonalOfferPOInboxViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace($"Constructor");
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace($"OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace($"OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Each lookup is checked at once, so the first missing name throws and leaves the later
		/// fields null. Click handlers are attached only after all six lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._coinsText = this._root.BfSearch<BitmapTextNode>("CoinsText");
			if (this._coinsText == null)
				throw new ViewVerificationException("Can not find field _coinsText");
			this._priceText = this._root.BfSearch<BitmapTextNode>("PriceText");
			if (this._priceText == null)
				throw new ViewVerificationException("Can not find field _priceText");
			this._loyaltyPointsText = this._root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (this._loyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _loyaltyPointsText");
			this._timerText = this._root.BfSearch<BitmapTextNode>("TimerText");
			if (this._timerText == null)
				throw new ViewVerificationException("Can not find field _timerText");
			this._buyCoinsBtn = this._root.BfSearch<ButtonNode>("BuyCoinsBtn");
			if (this._buyCoinsBtn == null)
				throw new ViewVerificationException("Can not find field _buyCoinsBtn");
			this._closeBtn = this._root.BfSearch<ButtonNode>("CloseBtn");
			if (this._closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
		
			this._buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
			this._closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Hands the event to ContextMarshaller.MarshalAsync with Game as the context. The log
		/// entry is written before the call is handed off.
		/// </summary>
		public void BuyCoinsBtn_click_sound_play()
		{
			Log.Info("Sending event BuyCoinsBtn click_sound_play");
			ContextMarshaller.MarshalAsync(this.Game, () => this._buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// With marshal true the event goes through ContextMarshaller.Marshal. With false,
		/// SendEvent runs on the caller's thread and nothing is logged. Every _Sync method below
		/// follows this same pattern.
		/// </summary>
		public void BuyCoinsBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BuyCoinsBtn click_sound_play");
				ContextMarshaller.Marshal(this.Game, () => this._buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				this._buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void BuyCoinsBtn_click_sound_default()
		{
			Log.Info("Sending event BuyCoinsBtn click_sound_default");
			ContextMarshaller.MarshalAsync(this.Game, () => this._buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void BuyCoinsBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BuyCoinsBtn click_sound_default");
				ContextMarshaller.Marshal(this.Game, () => this._buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				this._buyCoinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// The event strings sent here and below (hide, up, click_sound_play, click_sound_default)
		/// are passed to the state machine as given. This class does not check them against
		/// anything.
		/// </summary>
		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync(this.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn hide");
				ContextMarshaller.Marshal(this.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void CloseBtn_up()
		{
			Log.Info("Sending event CloseBtn up");
			ContextMarshaller.MarshalAsync(this.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn up");
				ContextMarshaller.Marshal(this.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync(this.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal(this.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(this.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal(this.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Virtual, so a subclass can add behaviour on click. An override that skips this base call
		/// stops BuyCoinsBtnClicked from being raised.
		/// </summary>
		protected virtual void OnBuyCoinsBtnClicked()
		{
			Log.Info("BuyCoinsBtnClicked");
			if (BuyCoinsBtnClicked != null)
			{
				BuyCoinsBtnClicked();
			}
		}

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		/// <summary>
		/// Raised with no arguments from the matching On...Clicked method. Nothing happens when no
		/// handler is attached.
		/// </summary>
		public event Action BuyCoinsBtnClicked;
		public event Action CloseBtnClicked;

		/// <summary>
		/// Undoes the two Clicked subscriptions from InitializeComponent before the base disposes.
		/// The null checks cover buttons that were never found, since construction throws before
		/// subscribing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace($"Dispose");
			if (this._buyCoinsBtn != null) this._buyCoinsBtn.Clicked -= OnBuyCoinsBtnClicked;
			if (this._closeBtn != null) this._closeBtn.Clicked -= OnCloseBtnClicked;

			base.Dispose(disposing);
		}
	}
}
