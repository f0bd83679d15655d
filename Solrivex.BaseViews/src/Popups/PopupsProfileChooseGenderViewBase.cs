/*
 * Wraps a loaded popup scene tree, finds its named child nodes, turns their button clicks into C#
 * events and sends fixed string events to the state machines of three of those nodes. The
 * constructor adds the given root as a child and resolves every node at once, so a tree missing
 * any expected name fails at construction rather than later. Each state method comes in a plain
 * form using ContextMarshaller.MarshalAsync and a _Sync form using ContextMarshaller.Marshal or,
 * on request, a direct call. Dispose detaches the click handlers that InitializeComponent
 * attached.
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
	public class PopupsProfileChooseGenderViewBase : Node
	{
		/// <summary>
		/// The root passed to the constructor; every other field is found by name beneath it.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Parent of ActivePosition and the three choose buttons, which are searched for under this
		/// node rather than under the root.
		/// </summary>
		protected Node _otherModes;
		/// <summary>
		/// Receives "male", "female", "other" or "none" on its state machine from the
		/// ActivePosition_ methods.
		/// </summary>
		protected Node _activePosition;
		protected ButtonNode _chooseFemaleBtn;
		protected ButtonNode _chooseMaleBtn;
		protected ButtonNode _chooseOtherBtn;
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

		public Node OtherModes
		{
			get
			{
				return _otherModes;
			}
		}

		public Node ActivePosition
		{
			get
			{
				return _activePosition;
			}
		}

		public ButtonNode ChooseFemaleBtn
		{
			get
			{
				return _chooseFemaleBtn;
			}
		}

		public ButtonNode ChooseMaleBtn
		{
			get
			{
				return _chooseMaleBtn;
			}
		}

		public ButtonNode ChooseOtherBtn
		{
			get
			{
				return _chooseOtherBtn;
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
		/// Each is raised from the matching protected On...Clicked handler; having no subscribers
		/// is allowed and does nothing.
		/// </summary>
		public event Action ChooseFemaleBtnClicked;
		public event Action ChooseMaleBtnClicked;
		public event Action ChooseOtherBtnClicked;
		public event Action CloseBtnClicked;
		public event Action CancelBtnClicked;
		public event Action ConfirmBtnClicked;

		public PopupsProfileChooseGenderViewBase( Node root ):base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copies the root's bounding rect so this wrapper covers the same area as the tree it
			// holds.
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);

			// Runs after AddChild, so a missing node throws with root already attached to a
			// wrapper that the constructor never hands back.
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
		/// Finds each node by name and throws ViewVerificationException at the first null result.
		/// _otherModes must be assigned before the next four searches, which run beneath it;
		/// CloseBtn, CancelBtn and ConfirmBtn are searched from root. Click handlers are attached
		/// only after every node is found, so a failed search leaves no subscriptions.
		/// </summary>
		private void InitializeComponent( Node root )
		{
			this._root = root;
			this._otherModes = root.BfSearch<Node>("OtherModes");
			if( this._otherModes == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _otherModes");
			this._activePosition = _otherModes.BfSearch<Node>("ActivePosition");
			if( this._activePosition == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _activePosition");
			this._chooseFemaleBtn = _otherModes.BfSearch<ButtonNode>("ChooseFemaleBtn");
			if( this._chooseFemaleBtn == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chooseFemaleBtn");
			this._chooseMaleBtn = _otherModes.BfSearch<ButtonNode>("ChooseMaleBtn");
			if( this._chooseMaleBtn == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chooseMaleBtn");
			this._chooseOtherBtn = _otherModes.BfSearch<ButtonNode>("ChooseOtherBtn");
			if( this._chooseOtherBtn == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chooseOtherBtn");
			this._closeBtn = root.BfSearch<ButtonNode>("CloseBtn");
			if( this._closeBtn == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			this._cancelBtn = root.BfSearch<ButtonNode>("CancelBtn");
			if( this._cancelBtn == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cancelBtn");
			this._confirmBtn = root.BfSearch<ButtonNode>("ConfirmBtn");
			if( this._confirmBtn == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _confirmBtn");
			_chooseFemaleBtn.Clicked += OnChooseFemaleBtnClicked;
			_chooseMaleBtn.Clicked += OnChooseMaleBtnClicked;
			_chooseOtherBtn.Clicked += OnChooseOtherBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_cancelBtn.Clicked += OnCancelBtnClicked;
			_confirmBtn.Clicked += OnConfirmBtnClicked;
		}

		/// <summary>
		/// Logs, then hands MarshalAsync a lambda that sends "hide" to the OtherModes state
		/// machine.
		/// </summary>
		public void OtherModes_hide()
		{
			Log.Info("Sending event OtherModes hide");
			ContextMarshaller.MarshalAsync(this.Game, () => _otherModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal true the "hide" event goes through ContextMarshaller.Marshal; with false it
		/// is sent straight to the state machine on the calling thread and nothing is logged.
		/// </summary>
		public void OtherModes_hide_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info("Sending event OtherModes hide");
				ContextMarshaller.Marshal(this.Game, () => _otherModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_otherModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void OtherModes_show()
		{
			Log.Info("Sending event OtherModes show");
			ContextMarshaller.MarshalAsync(this.Game, () => _otherModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void OtherModes_show_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info("Sending event OtherModes show");
				ContextMarshaller.Marshal(this.Game, () => _otherModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_otherModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// The four ActivePosition methods differ only in the event string; each pair follows the
		/// same plain and _Sync pattern as the OtherModes methods.
		/// </summary>
		public void ActivePosition_male()
		{
			Log.Info("Sending event ActivePosition male");
			ContextMarshaller.MarshalAsync(this.Game, () => _activePosition.StateMachine.SendEvent(new ParamEvent<string>("male")));
		}

		public void ActivePosition_male_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info("Sending event ActivePosition male");
				ContextMarshaller.Marshal(this.Game, () => _activePosition.StateMachine.SendEvent(new ParamEvent<string>("male")));
			}
			else
			{
				_activePosition.StateMachine.SendEvent(new ParamEvent<string>("male"));
			}
		}

		public void ActivePosition_other()
		{
			Log.Info("Sending event ActivePosition other");
			ContextMarshaller.MarshalAsync(this.Game, () => _activePosition.StateMachine.SendEvent(new ParamEvent<string>("other")));
		}

		public void ActivePosition_other_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info("Sending event ActivePosition other");
				ContextMarshaller.Marshal(this.Game, () => _activePosition.StateMachine.SendEvent(new ParamEvent<string>("other")));
			}
			else
			{
				_activePosition.StateMachine.SendEvent(new ParamEvent<string>("other"));
			}
		}

		public void ActivePosition_female()
		{
			Log.Info("Sending event ActivePosition female");
			ContextMarshaller.MarshalAsync(this.Game, () => _activePosition.StateMachine.SendEvent(new ParamEvent<string>("female")));
		}

		public void ActivePosition_female_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info("Sending event ActivePosition female");
				ContextMarshaller.Marshal(this.Game, () => _activePosition.StateMachine.SendEvent(new ParamEvent<string>("female")));
			}
			else
			{
				_activePosition.StateMachine.SendEvent(new ParamEvent<string>("female"));
			}
		}

		public void ActivePosition_none()
		{
			Log.Info("Sending event ActivePosition none");
			ContextMarshaller.MarshalAsync(this.Game, () => _activePosition.StateMachine.SendEvent(new ParamEvent<string>("none")));
		}

		public void ActivePosition_none_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info("Sending event ActivePosition none");
				ContextMarshaller.Marshal(this.Game, () => _activePosition.StateMachine.SendEvent(new ParamEvent<string>("none")));
			}
			else
			{
				_activePosition.StateMachine.SendEvent(new ParamEvent<string>("none"));
			}
		}

		/// <summary>
		/// These calls send "hover", "hide" or "up" to the close button's own state machine and do
		/// not invoke OnCloseBtnClicked.
		/// </summary>
		public void CloseBtn_hover()
		{
			Log.Info("Sending event CloseBtn hover");
			ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
		}

		public void CloseBtn_hover_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info("Sending event CloseBtn hover");
				ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
			}
			else
			{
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
		/// Attached to the button's Clicked event in InitializeComponent. An override that skips
		/// the base call stops ChooseFemaleBtnClicked from being raised; the other five handlers
		/// below follow the same pattern.
		/// </summary>
		protected virtual void OnChooseFemaleBtnClicked()
		{
			Log.Info("ChooseFemaleBtnClicked");

			if( ChooseFemaleBtnClicked != null )
			{
				ChooseFemaleBtnClicked.Invoke();
			}
		}

		protected virtual void OnChooseMaleBtnClicked()
		{
			Log.Info("ChooseMaleBtnClicked");

			if( ChooseMaleBtnClicked != null )
			{
				ChooseMaleBtnClicked.Invoke();
			}
		}

		protected virtual void OnChooseOtherBtnClicked()
		{
			Log.Info("ChooseOtherBtnClicked");

			if( ChooseOtherBtnClicked != null )
			{
				ChooseOtherBtnClicked.Invoke();
			}
		}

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
		/// Unsubscribes before base.Dispose so the buttons no longer hold delegates that call into
		/// this object.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			Log.Trace("Dispose");

			// Null checks let Dispose run on an instance whose fields were never set.
			if( _chooseFemaleBtn != null ) _chooseFemaleBtn.Clicked -= OnChooseFemaleBtnClicked;
			if( _chooseMaleBtn != null ) _chooseMaleBtn.Clicked -= OnChooseMaleBtnClicked;
			if( _chooseOtherBtn != null ) _chooseOtherBtn.Clicked -= OnChooseOtherBtnClicked;
			if( _closeBtn != null ) _closeBtn.Clicked -= OnCloseBtnClicked;
			if( _cancelBtn != null ) _cancelBtn.Clicked -= OnCancelBtnClicked;
			if( _confirmBtn != null ) _confirmBtn.Clicked -= OnConfirmBtnClicked;

			base.Dispose(disposing);
		}

		/// <summary>
		/// One logger named after the class, shared by all instances for trace and info lines.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileChooseGenderViewBase");
	}

}
