/*
 * Wraps a loaded popup scene so callers can listen for clicks on its close, cancel and confirm
 * buttons and drive the close button's state machine. The constructor attaches the scene and
 * resolves the buttons, wiring each button's Clicked to a virtual handler that forwards to a
 * public event. Senders push named string events to the close button's state machine, either
 * queued through MarshalAsync or, in the _Sync forms, through Marshal or a direct call. Dispose
 * detaches the handlers again.
 */
using System; 
using MetroLog; 
using Pulse; 
using Pulse.Components; 
using Pulse.Events; 
using Pulse.Input; 
using Pulse.Scene; 

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Popup view with close, cancel and confirm buttons, all searched from the scene root. If any
	/// one is missing, the constructor throws ViewVerificationException.
	/// </summary>
	public class PopupsProfileCloseEditViewBase : Node
	{
		/// <summary>
		/// Holds the scene passed to the constructor, which is also this node's only child.
		/// </summary>
		protected Node _root;
		protected ButtonNode _closeBtn;
		protected ButtonNode _cancelBtn;
		protected ButtonNode _confirmBtn;

		public Node SceneRoot
		{
			get
			{
				return _root;
			}
		}

		public ButtonNode CloseBtn
		{
			get
			{
				return _closeBtn;
			}
		}

		public ButtonNode CancelBtn
		{
			get
			{
				return _cancelBtn;
			}
		}

		public ButtonNode ConfirmBtn
		{
			get
			{
				return _confirmBtn;
			}
		}

		/// <summary>
		/// These are raised only from the virtual handlers below, so an override that skips the
		/// base call silences its event.
		/// </summary>
		public event Action CloseBtnClicked;
		public event Action CancelBtnClicked;
		public event Action ConfirmBtnClicked;

		/// <summary>
		/// Adopts the root's bounds, adds it as the only child, then resolves the buttons.
		/// </summary>
		public PopupsProfileCloseEditViewBase( Node root ):base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// The bounds are set from the root's once here, and nothing in this class updates them
			// later.
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);

			// Lookup runs last, so if it throws, the root is already a child and _root may be set.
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
		/// All three lookups and checks finish before any subscription, so a missing button throws
		/// before any Clicked handler is attached.
		/// </summary>
		private void InitializeComponent( Node root )
		{
			this._root = root;
			this._closeBtn = root.BfSearch<ButtonNode>("CloseBtn");
			if( this._closeBtn == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			this._cancelBtn = root.BfSearch<ButtonNode>("CancelBtn");
			if( this._cancelBtn == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cancelBtn");
			this._confirmBtn = root.BfSearch<ButtonNode>("ConfirmBtn");
			if( this._confirmBtn == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _confirmBtn");
			_closeBtn.Clicked += OnCloseBtnClicked;
			_cancelBtn.Clicked += OnCancelBtnClicked;
			_confirmBtn.Clicked += OnConfirmBtnClicked;
		}

		/// <summary>
		/// Async senders queue the event through ContextMarshaller. The _Sync forms with marshal
		/// false send it directly and skip the log line.
		/// </summary>
		public void CloseBtn_hover()
		{
			Log.Info("Sending event CloseBtn hover");
			ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
		}

		/// <summary>
		/// With marshal true the call goes through Marshal rather than MarshalAsync.
		/// </summary>
		public void CloseBtn_hover_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info("Sending event CloseBtn hover");
				ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
			}
			else
			{
				// This runs on the caller's thread, so pass false only when already on the game's
				// context.
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
			}
		}

		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void CloseBtn_hide_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info("Sending event CloseBtn hide");
				ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// The event strings must match the event names in the close button's state machine.
		/// </summary>
		public void CloseBtn_up()
		{
			Log.Info("Sending event CloseBtn up");
			ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void CloseBtn_up_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info("Sending event CloseBtn up");
				ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Each handler logs, then raises its event only when it has subscribers.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if( CloseBtnClicked != null )
			{
				CloseBtnClicked.Invoke();
			}
		}

		protected virtual void OnCancelBtnClicked()
		{
			Log.Info("CancelBtnClicked");

			if( CancelBtnClicked != null )
			{
				CancelBtnClicked.Invoke();
			}
		}

		protected virtual void OnConfirmBtnClicked()
		{
			Log.Info("ConfirmBtnClicked");

			if( ConfirmBtnClicked != null )
			{
				ConfirmBtnClicked.Invoke();
			}
		}

		/// <summary>
		/// The null checks allow disposal after a constructor that failed before every button was
		/// assigned.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			Log.Trace("Dispose");

			if( _closeBtn != null ) _closeBtn.Clicked -= OnCloseBtnClicked;
			if( _cancelBtn != null ) _cancelBtn.Clicked -= OnCancelBtnClicked;
			if( _confirmBtn != null ) _confirmBtn.Clicked -= OnConfirmBtnClicked;

			// The handlers are detached before the base disposal runs.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Static, so every instance shares one logger named after the class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileCloseEditViewBase");
	}

}
