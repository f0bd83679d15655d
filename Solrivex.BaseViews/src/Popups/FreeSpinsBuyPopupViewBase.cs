/*
 * Wraps a prebuilt popup node tree in a Node of its own. The constructor copies the root's bounds,
 * adds the root as a child, then resolves named nodes beneath it and throws
 * ViewVerificationException at the first one it cannot find. Five text nodes are exposed read-only
 * so callers can set their contents. The two buttons surface only as the BuyBtnClicked and
 * CloseBtnClicked events, which Dispose unhooks.
 */
using System;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class FreeSpinsBuyPopupViewBase : Node
	{
		protected Node _root;
		protected Node _scene;
		protected ButtonNode _buyBtn;
		protected BitmapTextNode _loyaltyPointsText;
		protected BitmapTextNode _prizePack;
		protected BitmapTextNode _priceText;
		protected BitmapTextNode _freeSpinsBuyText;
		protected BitmapTextNode _freeSpinsCompletedText;
		protected ButtonNode _closeBtn;
		static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FreeSpinsBuyPopupViewBase");

		public BitmapTextNode LoyaltyPointsText
		{
			get { return _loyaltyPointsText; }
		}
		public BitmapTextNode PrizePack
		{
			get { return _prizePack; }
		}
		public BitmapTextNode PriceText
		{
			get { return _priceText; }
		}
		public BitmapTextNode FreeSpinsBuyText
		{
			get { return _freeSpinsBuyText; }
		}
		public BitmapTextNode FreeSpinsCompletedText
		{
			get { return _freeSpinsCompletedText; }
		}

		public event Action BuyBtnClicked = null;
		public event Action CloseBtnClicked = null;

		public FreeSpinsBuyPopupViewBase (Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Lookup runs last, after the root is already a child, so a missing node aborts
			// construction with the tree attached.
			InitializeComponent(root);
		}

		protected override void OnInitialize ()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}

		/// <summary>
		/// Every lookup after "scene" searches from _scene rather than _root, so the buttons and
		/// texts must sit under that node; Clicked is hooked only once all eight lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_scene = _root.BfSearch<Node>("scene");
			if(_scene == null)
			{
				throw new ViewVerificationException("Can not find field _scene");
			}
			_buyBtn = _scene.BfSearch<ButtonNode>("BuyBtn");
			if(_buyBtn == null)
			{
				throw new ViewVerificationException("Can not find field _buyBtn");
			}
			_loyaltyPointsText = _scene.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if(_loyaltyPointsText == null)
			{
				throw new ViewVerificationException("Can not find field _loyaltyPointsText");
			}
			_prizePack = _scene.BfSearch<BitmapTextNode>("prizePack");
			if(_prizePack == null)
			{
				throw new ViewVerificationException("Can not find field _prizePack");
			}
			_priceText = _scene.BfSearch<BitmapTextNode>("PriceText");
			if(_priceText == null)
			{
				throw new ViewVerificationException("Can not find field _priceText");
			}
			_freeSpinsBuyText = _scene.BfSearch<BitmapTextNode>("FreeSpinsBuyText");
			if(_freeSpinsBuyText == null)
			{
				throw new ViewVerificationException("Can not find field _freeSpinsBuyText");
			}
			_freeSpinsCompletedText = _scene.BfSearch<BitmapTextNode>("FreeSpinsCompletedText");
			if(_freeSpinsCompletedText == null)
			{
				throw new ViewVerificationException("Can not find field _freeSpinsCompletedText");
			}
			_closeBtn = _scene.BfSearch<ButtonNode>("CloseBtn");
			if(_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			_buyBtn.Clicked += OnBuyBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		protected virtual void OnBuyBtnClicked()
		{
			Log.Info("BuyBtnClicked");
			// Copying the event to a local before the null check stops a subscriber removed in
			// between from causing a null call.
			var handler = BuyBtnClicked;
			if(handler != null)
			{
				handler();
			}
		}
		
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			var handler = CloseBtnClicked;
			if(handler != null)
			{
				handler();
			}
		}
		
		protected override void Dispose (bool disposing)
		{
			Log.Trace("Dispose");
			if(_buyBtn != null)
			{
				_buyBtn.Clicked -= OnBuyBtnClicked;
			}
			if(_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			base.Dispose (disposing);
		}
	}
}
