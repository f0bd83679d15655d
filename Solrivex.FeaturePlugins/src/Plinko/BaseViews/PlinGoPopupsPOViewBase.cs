/*
 * Wraps a loaded scene node as a popup view without a booster section. The constructor adds root
 * as a child, copies its bounds, and resolves root → "Modes" → loyaltyTxt, dropsTxt, buyBtn and
 * closeBtn, plus priceTxt inside buyBtn. It throws ViewVerificationException on the first name
 * that is not found. Public methods send "hide"/"show" to Modes and "sound_play"/"sound_stop" to
 * each button, either through ContextMarshaller.MarshalAsync or through a _Sync variant. The
 * Clicked events of buyBtn and closeBtn are re-raised as buyBtnClicked and closeBtnClicked until
 * Dispose detaches them.
 */
using System;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
	/// <summary>
	/// The node fields are protected and are assigned only during construction, so subclasses can
	/// use them but should not expect them to change.
	/// </summary>
	public class PlinGoPopupsPOViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoPopupsPOViewBase");
		#region Fields
		protected Pulse.Scene.Node _root = null;
		protected Pulse.Scene.Node _modes = null;
		protected Pulse.Scene.BitmapTextNode _loyaltyTxt = null;
		/// <summary>
		/// In this view, dropsTxt is searched directly under Modes, with no intermediate controller
		/// node.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _dropsTxt = null;
		protected Pulse.Scene.ButtonNode _buyBtn = null;
		/// <summary>
		/// This node is found inside _buyBtn, so _buyBtn must be resolved first.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _priceTxt = null;
		protected Pulse.Scene.ButtonNode _closeBtn = null;
		#endregion
		#region Properties
		public Pulse.Scene.Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		public Pulse.Scene.Node Modes
		{
			get
			{
				return _modes;
			}
		}
		public Pulse.Scene.BitmapTextNode LoyaltyTxt
		{
			get
			{
				return _loyaltyTxt;
			}
		}
		public Pulse.Scene.BitmapTextNode DropsTxt
		{
			get
			{
				return _dropsTxt;
			}
		}
		public Pulse.Scene.ButtonNode BuyBtn
		{
			get
			{
				return _buyBtn;
			}
		}
		public Pulse.Scene.BitmapTextNode PriceTxt
		{
			get
			{
				return _priceTxt;
			}
		}
		public Pulse.Scene.ButtonNode CloseBtn
		{
			get
			{
				return _closeBtn;
			}
		}
		#endregion
		#region Events
		public event Action buyBtnClicked;
		public event Action closeBtnClicked;
		#endregion
		#region Constructors
		public PlinGoPopupsPOViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// This runs after AddChild, so a failed lookup leaves root already attached to this
			// partly built node.
			InitializeComponent(root);
		}
		#endregion
		#region Methods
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
		/// The search order follows the nesting: Modes first, then its four children, and priceTxt
		/// only after buyBtn. Both click subscriptions happen last, so any missing name throws
		/// before a handler is attached. For example, a scene without "closeBtn" fails after
		/// _priceTxt is set, and buyBtn is left unhooked.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_loyaltyTxt = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("loyaltyTxt");
			if (_loyaltyTxt == null)
				throw new ViewVerificationException("Can not find field _loyaltyTxt");
			_dropsTxt = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("dropsTxt");
			if (_dropsTxt == null)
				throw new ViewVerificationException("Can not find field _dropsTxt");
			_buyBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
			if (_buyBtn == null)
				throw new ViewVerificationException("Can not find field _buyBtn");
			_priceTxt = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
			if (_priceTxt == null)
				throw new ViewVerificationException("Can not find field _priceTxt");
			_closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_buyBtn.Clicked += OnbuyBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
		}
		/// <summary>
		/// The SendEvent call is wrapped in a lambda passed to MarshalAsync with this.Game; the
		/// other non-Sync senders below follow the same pattern.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))
			);
		}
		/// <summary>
		/// Passing false skips both the marshaller and the log line, and sends "hide" directly in
		/// the caller's context.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))
				);
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"))
			);
		}
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show"))
				);
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void buyBtn_sound_play()
		{
			Log.Info("Sending event buyBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
			);
		}
		public void buyBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn sound_play");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
				);
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		public void buyBtn_sound_stop()
		{
			Log.Info("Sending event buyBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
			);
		}
		public void buyBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
				);
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
			);
		}
		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_play");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
				);
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
			);
		}
		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
				);
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		/// <summary>
		/// Overridable. The null check means a buy click with no subscribers is only logged, and an
		/// override that skips base never raises buyBtnClicked.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked");
			if (buyBtnClicked != null)
			{
				buyBtnClicked();
			}
		}

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		/// <summary>
		/// The click handlers are detached before base.Dispose runs. The null guards avoid a throw
		/// if either button field was never set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_buyBtn != null)
				_buyBtn.Clicked -= OnbuyBtnClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}

		#endregion

	}
}
