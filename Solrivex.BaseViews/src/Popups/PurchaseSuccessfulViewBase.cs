/*
 * Wraps a loaded purchase-success popup tree: the constructor adopts the given root as a child,
 * looks up its named buttons, texts and sprites, and throws ViewVerificationException if any is
 * missing. Collect and close clicks come out as public events. The WinStates_* and Root_high
 * methods drive state machines by sending string events.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	public class PurchaseSuccessfulViewBase : Node
	{
		public Node WinStates { get { return _winStates; } }

		protected Node _root;
		protected Node _treasureBoxPlacePopups1;
		protected ButtonNode _collectBtn;
		protected BitmapTextNode _btnName;
		protected Node _winStates;
		protected SpriteNode _boosterHolder_3;
		protected SpriteNode _boosterHolder_2;
		protected SpriteNode _boosterHolder_0;
		protected SpriteNode _boosterHolder_1;
		protected BitmapTextNode _loyaltyPointsText;
		protected BitmapTextNode _coinsText;
		protected ButtonNode _closeBtn;
		
		
		/// <summary>
		/// BoundingRect is copied and root attached before the lookups, so a missing node throws
		/// after root is already a child.
		/// </summary>
		public PurchaseSuccessfulViewBase(Node root) 
			: base(root.Game, root.ContentManager)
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
		/// BtnName is searched under _collectBtn and the booster and text nodes under _winStates,
		/// so those parents must be found first; handlers are attached only after every lookup
		/// passes.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_treasureBoxPlacePopups1 = _root.BfSearch<Node>("TreasureBoxPlacePopups1");
			if (_treasureBoxPlacePopups1 == null)
				throw new ViewVerificationException("Can not find field _treasureBoxPlacePopups1");
			
			_collectBtn = _root.BfSearch<ButtonNode>("CollectBtn");
			if (_collectBtn == null)
				throw new ViewVerificationException("Can not find field _collectBtn");
			
			_btnName = _collectBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
				throw new ViewVerificationException("Can not find field _btnName");
			
			_winStates = _root.BfSearch<Node>("WinStates");
			if (_winStates == null)
				throw new ViewVerificationException("Can not find field _winStates");
			
			_boosterHolder_3 = _winStates.BfSearch<SpriteNode>("BoosterHolder_3");
			if (_boosterHolder_3 == null)
				throw new ViewVerificationException("Can not find field _boosterHolder_3");
			
			_boosterHolder_2 = _winStates.BfSearch<SpriteNode>("BoosterHolder_2");
			if (_boosterHolder_2 == null)
				throw new ViewVerificationException("Can not find field _boosterHolder_2");
			
			_boosterHolder_0 = _winStates.BfSearch<SpriteNode>("BoosterHolder_0");
			if (_boosterHolder_0 == null)
				throw new ViewVerificationException("Can not find field _boosterHolder_0");
			
			_boosterHolder_1 = _winStates.BfSearch<SpriteNode>("BoosterHolder_1");
			if (_boosterHolder_1 == null)
				throw new ViewVerificationException("Can not find field _boosterHolder_1");
			
			_loyaltyPointsText = _winStates.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_loyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _loyaltyPointsText");
			
			_coinsText = _winStates.BfSearch<BitmapTextNode>("CoinsText");
			if (_coinsText == null)
				throw new ViewVerificationException("Can not find field _coinsText");
			
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			
			_collectBtn.Clicked += OnCollectBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		public void WinStates_bundle_0_Sync(bool marshal = true)
		{
			// With marshal true the event is passed to ContextMarshaller.Marshal with Game and
			// logged; with false it is sent at once on the caller's context without a log line.
			if(marshal)
			{
				Log.Info("Sending event WinStates bundle_0");
				ContextMarshaller.Marshal(Game, () =>
				{
					_winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0"));
				});
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0"));
			}
		}

		public void WinStates_bundle_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WinStates bundle_3");
				ContextMarshaller.Marshal(Game, () =>
				{
					_winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3"));
				});
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3"));
			}
		}

		public void WinStates_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WinStates default");
				ContextMarshaller.Marshal(Game, () =>
				{
					_winStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// Unlike the WinStates methods, this always goes through MarshalAsync and targets the
		/// root's state machine.
		/// </summary>
		public void Root_high()
		{
			Log.Info("Sending event Root high");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("high"));
			});
		}

		public event Action CollectBtnClicked;
		/// <summary>
		/// Logs, then raises CollectBtnClicked; with no subscribers it only logs. An override that
		/// skips base stops the public event.
		/// </summary>
		protected virtual void OnCollectBtnClicked()
		{
			Log.Info("CollectBtnClicked");
			if (CollectBtnClicked != null)
				CollectBtnClicked();
		}
		
		public event Action CloseBtnClicked;
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
				CloseBtnClicked();
		}


		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// The null checks let disposal run even when a button field was never set.
			if (_collectBtn != null)
				_collectBtn.Clicked -= OnCollectBtnClicked;
			
			if (_closeBtn != null)
				_closeBtn.Clicked -= OnCloseBtnClicked;
			

			base.Dispose(disposing);
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PurchaseSuccessfulViewBase");
	}
}
