/*
 * Wraps an existing scene subtree as a Node and binds its button named "IndicatorBtn". Clicks on
 * that button are relayed as the IndicatorBtnClicked event. Callers can push the "dis" and "up"
 * string events into the button's state machine. The constructor adopts the root and resolves the
 * button, and Dispose removes the click handler again.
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
	public class PopupsPersonalOfferPageIndicatorViewBase : Node {
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( "PopupsPersonalOfferPageIndicatorViewBase" );
		
		public Node SceneRoot {
			get { return _root; }
		}

		public ButtonNode IndicatorBtn {
			get { return _indicatorBtn; }
		}

		protected Node _root;
		protected ButtonNode _indicatorBtn;

		public event Action IndicatorBtnClicked;

		/// <summary>
		/// The root takes on this node's bounds and becomes its child before the lookup runs. A
		/// missing button therefore throws ViewVerificationException from the constructor after the
		/// root is already attached.
		/// </summary>
		public PopupsPersonalOfferPageIndicatorViewBase( Node root ) :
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

		void InitializeComponent( Node root ) {
			_root = root;
			_indicatorBtn = _root.BfSearch<ButtonNode>( "IndicatorBtn" );
			if( _indicatorBtn == null )
				throw new ViewVerificationException( "Can not find field _indicatorBtn" );
			_indicatorBtn.Clicked += OnIndicatorBtnClicked;
		}

		/// <summary>
		/// Hands the send to Game.MarshalAsync, while the _Sync variant below goes through
		/// Game.Marshal.
		/// </summary>
		public void IndicatorBtn_dis() {
			Log.Info( $"Sending event IndicatorBtn dis" );
			Game.MarshalAsync( 
				() => _indicatorBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "dis" )
				)
			);
		}

		/// <summary>
		/// With marshal false, both Game.Marshal and the log line are skipped, and SendEvent runs
		/// directly on the caller's thread.
		/// </summary>
		public void IndicatorBtn_dis_Sync( bool marshal = true ) {
			if( marshal ) {
				Log.Info( $"Sending event IndicatorBtn dis" );
				Game.Marshal( 
					() => _indicatorBtn.StateMachine.SendEvent(
						new ParamEvent<string>( "dis" )
					)
				);
			} else {
				_indicatorBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "dis" )
				);
			}
		}

		public void IndicatorBtn_up() {
			Log.Info( $"Sending event IndicatorBtn up" );
			Game.MarshalAsync( 
				() => _indicatorBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "up" )
				)
			);
		}

		public void IndicatorBtn_up_Sync( bool marshal = true ) {
			if( marshal ) {
				Log.Info( $"Sending event IndicatorBtn up" );
				Game.Marshal( 
					() => _indicatorBtn.StateMachine.SendEvent(
						new ParamEvent<string>( "up" )
					)
				);
			} else {
				_indicatorBtn.StateMachine.SendEvent(
					new ParamEvent<string>( "up" )
				);
			}
		}

		/// <summary>
		/// An override that skips base suppresses both the log entry and the public event. With no
		/// subscribers, nothing is raised.
		/// </summary>
		protected virtual void OnIndicatorBtnClicked() {
			Log.Info( "IndicatorBtnClicked" );
			if( IndicatorBtnClicked != null ) {
				IndicatorBtnClicked();
			}
		}

		protected override void Dispose( bool disposing ) {
			Log.Trace( "Dispose" );
			// The check keeps Dispose from failing when the button field was never set.
			if( _indicatorBtn != null )
				_indicatorBtn.Clicked -= OnIndicatorBtnClicked;
			base.Dispose( disposing );
		}

	}

} // end of namespace Solrivex.BaseViews.Popups
