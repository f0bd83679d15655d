/*
 * Wraps a loaded scene subtree as a view. The constructor adopts the given root as a child, looks
 * up the WinStates node, five text nodes and the collect button by name, and throws
 * ViewVerificationException if any of them is missing. Three of the text lookups start from
 * WinStates rather than from the root, so the scene must nest those nodes there. Public methods
 * send named string events to the state machines of WinStates and CollectBtn, either through
 * ContextMarshaller or directly. The button's Clicked is relayed to the CollectBtnClicked event
 * and unhooked again in Dispose.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
	/// <summary>
	/// Base class for automatically generated views 
	/// Please don't use this class for writing any logic, use Code view instead.
	/// </summary>
	public class ContinuesPurchaseSellectionViewBase: Node
	{
		#region Components
		/// <summary>
		/// Shared by all instances; tags every trace and info message with the class name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContinuesPurchaseSellectionViewBase");
		#endregion
		#region Fields
		
		/// <summary>
		/// Set once in InitializeComponent; every other node field is found beneath it.
		/// </summary>
		protected Node _root;
		
		
		/// <summary>
		/// Parent of TierBonusText, CoinsWinText and UsdWinText; its state machine receives the
		/// win_no_mult and win_default events.
		/// </summary>
		protected Node _winStates;
		
		
		protected BitmapTextNode _tierBonusText;
		
		
		protected BitmapTextNode _coinsWinText;
		
		
		protected BitmapTextNode _usdWinText;
		
		
		protected BitmapTextNode _usdRateText;
		
		
		protected BitmapTextNode _bonusPrisText;
		
		
		protected ButtonNode _collectBtn;
		
		#endregion
		#region Properties
		
		public Node SceneRoot 
		{
			get { return _root; }
		}
		
		
		public Node WinStates 
		{
			get { return _winStates; }
		}
		
		
		public BitmapTextNode TierBonusText 
		{
			get { return _tierBonusText; }
		}
		
		
		public BitmapTextNode CoinsWinText 
		{
			get { return _coinsWinText; }
		}
		
		
		public BitmapTextNode UsdWinText 
		{
			get { return _usdWinText; }
		}
		
		
		public BitmapTextNode UsdRateText 
		{
			get { return _usdRateText; }
		}
		
		
		public BitmapTextNode BonusPrisText 
		{
			get { return _bonusPrisText; }
		}
		
		
		public ButtonNode CollectBtn 
		{
			get { return _collectBtn; }
		}
		
		#endregion
		
		
		#region Events
		
		/// <summary>
		/// Raised from OnCollectBtnClicked when the button fires Clicked; it is null while nobody
		/// has subscribed.
		/// </summary>
		public event Action CollectBtnClicked;
		
		#endregion
		
		/// <summary>
		/// Order matters here: root is added as a child before the lookups run, so a missing node
		/// throws after root is already attached. root must not be null, because its Game and
		/// ContentManager are read before the body runs.
		/// </summary>
		public ContinuesPurchaseSellectionViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// These overrides add only tracing, and the base call must stay in each one.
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
		/// Each lookup is checked at once, so the first missing name aborts construction and later
		/// fields stay null. For example, a scene whose UsdWinText sits directly under the root
		/// instead of under WinStates fails here, because that search starts at WinStates. The
		/// Clicked handler is attached only after every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{			
			_root = root;
			_winStates = _root.BfSearch<Node>("WinStates");
			if (_winStates == null) throw new ViewVerificationException("Can not find field _winStates");
			_tierBonusText = _winStates.BfSearch<BitmapTextNode>("TierBonusText");
			if (_tierBonusText == null) throw new ViewVerificationException("Can not find field _tierBonusText");
			_coinsWinText = _winStates.BfSearch<BitmapTextNode>("CoinsWinText");
			if (_coinsWinText == null) throw new ViewVerificationException("Can not find field _coinsWinText");
			_usdWinText = _winStates.BfSearch<BitmapTextNode>("UsdWinText");
			if (_usdWinText == null) throw new ViewVerificationException("Can not find field _usdWinText");
			_usdRateText = _root.BfSearch<BitmapTextNode>("UsdRateText");
			if (_usdRateText == null) throw new ViewVerificationException("Can not find field _usdRateText");
			_bonusPrisText = _root.BfSearch<BitmapTextNode>("BonusPrisText");
			if (_bonusPrisText == null) throw new ViewVerificationException("Can not find field _bonusPrisText");
			_collectBtn = _root.BfSearch<ButtonNode>("CollectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
			_collectBtn.Clicked += OnCollectBtnClicked;
			
		}
		
		/// <summary>
		/// Passes the send to ContextMarshaller.MarshalAsync with the game; the win_no_mult event
		/// reaches the WinStates state machine from inside that lambda.
		/// </summary>
		public void WinStates_win_no_mult()
		{
			Log.Info("Sending event WinStates win_no_mult");
			ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult")));
		}
		
		/// <summary>
		/// When marshal is true, the send goes through ContextMarshaller.Marshal. When it is false,
		/// the send runs directly on the caller's thread and nothing is logged.
		/// </summary>
		public void WinStates_win_no_mult_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event WinStates win_no_mult");
				ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult")));
			} else {
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult"));
			}
		}
		
		public void WinStates_win_default()
		{
			Log.Info("Sending event WinStates win_default");
			ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default")));
		}
		
		public void WinStates_win_default_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event WinStates win_default");
				ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default")));
			} else {
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default"));
			}
		}
		
		/// <summary>
		/// The click_sound methods target the collect button's own state machine, not WinStates.
		/// </summary>
		public void CollectBtn_click_sound_play()
		{
			Log.Info("Sending event CollectBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void CollectBtn_click_sound_play_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event CollectBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		public void CollectBtn_click_sound_default()
		{
			Log.Info("Sending event CollectBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void CollectBtn_click_sound_default_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event CollectBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		
		#region Behaviour

		/// <summary>
		/// An override that skips this base call stops CollectBtnClicked from firing.
		/// </summary>
		protected virtual void OnCollectBtnClicked()
		{
			Log.Info("CollectBtnClicked");
			if (CollectBtnClicked != null)
			{
				CollectBtnClicked();
			}
		}

		#endregion

		/// <summary>
		/// Unhooks the handler attached in InitializeComponent before base disposal; the null check
		/// covers a field left unset by a failed lookup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;
			base.Dispose(disposing);
		}
	} // class ContinuesPurchaseSellectionViewBase
} // namespace Solrivex.BaseViews
