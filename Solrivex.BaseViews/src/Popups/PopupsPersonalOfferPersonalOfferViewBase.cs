/*
 * Wraps a scene subtree as a Node and binds the same seven named nodes as
 * PopupsPersonalOfferPersonalOfferFreeViewBase, with PriceText looked up third instead of last.
 * Clicks on BuyCoinsBtn and CloseBtn are relayed as public events. Callers can send
 * "click_sound_play" or "click_sound_default" to either button's state machine, marshalled
 * asynchronously, marshalled synchronously, or sent directly. The constructor resolves everything
 * up front, and Dispose removes the two click handlers.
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
	public class PopupsPersonalOfferPersonalOfferViewBase : Node {
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( "PopupsPersonalOfferPersonalOfferViewBase" );
		
		public Node SceneRoot {
			get { return _root; }
		}

		public BitmapTextNode LoyaltyPointsText {
			get { return _loyaltyPointsText; }
		}

		public BitmapTextNode TimerText {
			get { return _timerText; }
		}

		public BitmapTextNode PriceText {
			get { return _priceText; }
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

		/// <summary>
		/// Set to the constructor's root, which is also this node's only child added here. The
		/// remaining fields are assigned once in InitializeComponent.
		/// </summary>
		protected Node _root;
		protected BitmapTextNode _loyaltyPointsText;
		protected BitmapTextNode _timerText;
		protected BitmapTextNode _priceText;
		protected ButtonNode _buyCoinsBtn;
		protected ButtonNode _closeBtn;
		protected BitmapTextNode _coinsText;
		protected BitmapTextNode _oldPriceText;

		public event Action BuyCoinsBtnClicked;
		public event Action CloseBtnClicked;

		/// <summary>
		/// The root's bounds are copied and the root is attached first. Any missing named node then
		/// throws ViewVerificationException from the constructor.
		/// </summary>
		public PopupsPersonalOfferPersonalOfferViewBase( Node root ) :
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
		/// The first absent name throws and ends the lookup. The click subscriptions at the end run
		/// only when all seven nodes were found.
		/// </summary>
		void InitializeComponent( Node root ) {
			_root = root;
			_loyaltyPointsText = _root.BfSearch<BitmapTextNode>( "LoyaltyPointsText" );
			if( _loyaltyPointsText == null )
				throw new ViewVerificationException( "Can not find field _loyaltyPointsText" );
			_timerText = _root.BfSearch<BitmapTextNode>( "TimerText" );
			if( _timerText == null )
				throw new ViewVerificationException( "Can not find field _timerText" );
			_priceText = _root.BfSearch<BitmapTextNode>( "PriceText" );
			if( _priceText == null )
				throw new ViewVerificationException( "Can not find field _priceText" );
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
			_buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Queued through Game.MarshalAsync. The _Sync counterpart uses Game.Marshal, or sends
		/// inline when marshal is false.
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
		/// With marshal false, no log entry is written and SendEvent runs on the caller's thread
		/// without Game.Marshal.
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
		/// As with the other _Sync methods, only the marshalled branch logs.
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
		/// Subclasses overriding this must call base for the BuyCoinsBtnClicked event to fire.
		/// Without subscribers, only the log line runs.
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
		/// The null checks let Dispose run even when a button field was never assigned.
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
