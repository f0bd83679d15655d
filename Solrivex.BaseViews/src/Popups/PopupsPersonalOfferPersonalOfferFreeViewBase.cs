/*
 * Wraps a scene subtree as a Node and resolves seven named nodes from it: five text nodes and the
 * BuyCoinsBtn and CloseBtn buttons. Each resolved node is exposed read-only. Clicks on the two
 * buttons are relayed as the BuyCoinsBtnClicked and CloseBtnClicked events. Callers can send the
 * "click_sound_play" and "click_sound_default" string events to either button's state machine.
 * Construction attaches the root and resolves every node, and Dispose unsubscribes both click
 * handlers.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Pulse;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups {
	public class PopupsPersonalOfferPersonalOfferFreeViewBase : Node {
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( "PopupsPersonalOfferPersonalOfferFreeViewBase" );
		
		public Node SceneRoot {
			get { return _root; }
		}

		public BitmapTextNode LoyaltyPointsText {
			get { return _loyaltyPointsText; }
		}

		public BitmapTextNode TimerText {
			get { return _timerText; }
		}

		public ButtonNode BuyCoinsBtn {
			get { return _buyCoinsBtn; }
		}

		public ButtonNode CloseBtn {
			get { return _closeBtn; }
		}

		public BitmapTextNode CoinsText {
			get { return _coinsText; }
		}

		public BitmapTextNode OldPriceText {
			get { return _oldPriceText; }
		}

		public BitmapTextNode PriceText {
			get { return _priceText; }
		}

		/// <summary>
		/// Holds the same node that the constructor adds as a child. The fields below are filled
		/// once by InitializeComponent and are not reassigned by the code shown.
		/// </summary>
		protected Node _root;
		protected BitmapTextNode _loyaltyPointsText;
		protected BitmapTextNode _timerText;
		protected ButtonNode _buyCoinsBtn;
		protected ButtonNode _closeBtn;
		protected BitmapTextNode _coinsText;
		protected BitmapTextNode _oldPriceText;
		protected BitmapTextNode _priceText;

		public event Action BuyCoinsBtnClicked;
		public event Action CloseBtnClicked;

		/// <summary>
		/// Bounds are copied from the root and the root is attached before the lookups. A missing
		/// node throws ViewVerificationException out of the constructor with the root already a
		/// child.
		/// </summary>
		public PopupsPersonalOfferPersonalOfferFreeViewBase( Node root ) :
			base( root.Game, root.ContentManager ) {
			Log.Trace( "Constructor" );
			this.BoundingRect = root.BoundingRect;
			AddChild( root );
			InitializeComponent( root );
		}

		protected override void OnInitialize() {
			Log.Trace( "OnInitialize" );
			base.OnInitialize();
		}

		protected override void OnDeinitialize() {
			Log.Trace( "OnDeinitialize" );
			base.OnDeinitialize();
		}

		/// <summary>
		/// Lookups run in a fixed order and stop at the first missing name. Both click handlers are
		/// attached only after all seven lookups succeed, so a throw leaves no subscription behind.
		/// </summary>
		void InitializeComponent( Node root ) {
			_root = root;
			_loyaltyPointsText = _root.BfSearch<BitmapTextNode>( "LoyaltyPointsText" );
			if( _loyaltyPointsText == null )
				throw new ViewVerificationException( "Can not find field _loyaltyPointsText" );
			_timerText = _root.BfSearch<BitmapTextNode>( "TimerText" );
			if( _timerText == null )
				throw new ViewVerificationException( "Can not find field _timerText" );
			_buyCoinsBtn = _root.BfSearch<ButtonNode>( "BuyCoinsBtn" );
			if( _buyCoinsBtn == null )
				throw new ViewVerificationException( "Can not find field _buyCoinsBtn" );
			_closeBtn = _root.BfSearch<ButtonNode>( "CloseBtn" );
			if( _closeBtn == null )
				throw new ViewVerificationException( "Can not find field _closeBtn" );
			_coinsText = _root.BfSearch<BitmapTextNode>( "CoinsText" );
			if( _coinsText == null )
				throw new ViewVerificationException( "Can not find field _coinsText" );
			_oldPriceText = _root.BfSearch<BitmapTextNode>( "OldPriceText" );
			if( _oldPriceText == null )
				throw new ViewVerificationException( "Can not find field _oldPriceText" );
			_priceText = _root.BfSearch<BitmapTextNode>( "PriceText" );
			if( _priceText == null )
				throw new ViewVerificationException( "Can not find field _priceText" );
			_buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Goes through Game.MarshalAsync. The matching _Sync method uses Game.Marshal, or no
		/// marshalling at all.
		/// </summary>
		public void BuyCoinsBtn_click_sound_play() {
			Log.Info( $"Sending event BuyCoinsBtn click_sound_play" );
			Game.MarshalAsync( 
				() => _buyCoinsBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "click_sound_play" )
				)
			);
		}

		/// <summary>
		/// Passing false skips the log line and Game.Marshal, and sends the event directly on the
		/// calling thread.
		/// </summary>
		public void BuyCoinsBtn_click_sound_play_Sync( bool marshal = true ) {
			if( marshal ) {
				Log.Info( $"Sending event BuyCoinsBtn click_sound_play" );
				Game.Marshal( 
					() => _buyCoinsBtn.StateMachine.SendEvent(
						new ParamEvent<string>( "click_sound_play" )
					)
				);
			} else {
				_buyCoinsBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "click_sound_play" )
				);
			}
		}

		public void BuyCoinsBtn_click_sound_default() {
			Log.Info( $"Sending event BuyCoinsBtn click_sound_default" );
			Game.MarshalAsync( 
				() => _buyCoinsBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "click_sound_default" )
				)
			);
		}

		/// <summary>
		/// Same three paths as the other _Sync methods: with marshal true it logs and uses
		/// Game.Marshal, and with false it calls SendEvent directly.
		/// </summary>
		public void BuyCoinsBtn_click_sound_default_Sync( bool marshal = true ) {
			if( marshal ) {
				Log.Info( $"Sending event BuyCoinsBtn click_sound_default" );
				Game.Marshal( 
					() => _buyCoinsBtn.StateMachine.SendEvent(
						new ParamEvent<string>( "click_sound_default" )
					)
				);
			} else {
				_buyCoinsBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "click_sound_default" )
				);
			}
		}

		public void CloseBtn_click_sound_play() {
			Log.Info( $"Sending event CloseBtn click_sound_play" );
			Game.MarshalAsync( 
				() => _closeBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "click_sound_play" )
				)
			);
		}

		public void CloseBtn_click_sound_play_Sync( bool marshal = true ) {
			if( marshal ) {
				Log.Info( $"Sending event CloseBtn click_sound_play" );
				Game.Marshal( 
					() => _closeBtn.StateMachine.SendEvent(
						new ParamEvent<string>( "click_sound_play" )
					)
				);
			} else {
				_closeBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "click_sound_play" )
				);
			}
		}

		public void CloseBtn_click_sound_default() {
			Log.Info( $"Sending event CloseBtn click_sound_default" );
			Game.MarshalAsync( 
				() => _closeBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "click_sound_default" )
				)
			);
		}

		/// <summary>
		/// With marshal false, this is the one path here that sends to CloseBtn without a log
		/// entry.
		/// </summary>
		public void CloseBtn_click_sound_default_Sync( bool marshal = true ) {
			if( marshal ) {
				Log.Info( $"Sending event CloseBtn click_sound_default" );
				Game.Marshal( 
					() => _closeBtn.StateMachine.SendEvent(
						new ParamEvent<string>( "click_sound_default" )
					)
				);
			} else {
				_closeBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "click_sound_default" )
				);
			}
		}

		/// <summary>
		/// Overriding without calling base drops both the log line and the BuyCoinsBtnClicked
		/// event.
		/// </summary>
		protected virtual void OnBuyCoinsBtnClicked() {
			Log.Info( "BuyCoinsBtnClicked" );
			if( BuyCoinsBtnClicked != null ) {
				BuyCoinsBtnClicked();
			}
		}

		protected virtual void OnCloseBtnClicked() {
			Log.Info( "CloseBtnClicked" );
			if( CloseBtnClicked != null ) {
				CloseBtnClicked();
			}
		}

		/// <summary>
		/// Each button is unsubscribed only if its field was set, so Dispose does not fail on a
		/// view whose lookups stopped early.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			Log.Trace( "Dispose" );
			if( _buyCoinsBtn != null )
				_buyCoinsBtn.Clicked -= OnBuyCoinsBtnClicked;
			if( _closeBtn != null )
				_closeBtn.Clicked -= OnCloseBtnClicked;
			base.Dispose( disposing );
		}

	}

} // end of namespace Solrivex.BaseViews.Popups
